/*
 * Loads the three bundled assigned-number YAML assets through FileService into a
 * GattUuidCollection, then checks that one known service, one characteristic and one descriptor
 * are each named from their 16-bit UUID text.
 */
using s_center2;
using s_center2.u_connectXpress;
using Xunit;

namespace Core.Tests;

public class GattUuidCollectionTests
{
    [Fact]
    public void LoadFrom_BundledAssignedNumbers_NamesUuids()
    {
        var fileService = new FileService();
        // Paths are built from the application base directory, so the Assets folder must be copied
        // beside the test binaries, not left in the current directory.
        IList<byte> Asset(string name) =>
            fileService.Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assets", name));

        var uuids = GattUuidCollection.LoadFrom(Asset("service_uuids.yaml"), Asset("characteristic_uuids.yaml"),
            Asset("descriptors.yaml"));

        Assert.Equal("Device Information", uuids.NameOfService("180A"));
        Assert.Equal("Battery Level", uuids.NameOfCharacteristic("2A19"));
        Assert.Equal("Client Characteristic Configuration", uuids.NameOfDescriptor("2902"));
    }
}
