/*
 * A user control for editing the settings of a GattServerCharacteristic that is held in a
 * dependency property. The constructor fills the maximum-length combo box. The remaining methods
 * convert between GattEncryption values and the integer indices 0, 1 and 2, and the setters write
 * the result straight into the characteristic's read or write security.
 */
using FlashTool;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Windows.Foundation;
using Windows.Foundation.Collections;
using s_center2.u_connectXpress;

namespace s_center2.ui
{
    public sealed partial class GattServerCharacteristicSettingsControl : UserControl
    {
        public GattServerCharacteristic Characteristic
        {
            // The as cast returns null when nothing has been assigned yet.
            get { return GetValue(CharacteristicProperty) as GattServerCharacteristic; }
            set { SetValue(CharacteristicProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Characteristic.  This enables animation, styling, binding, etc...
        public static DependencyProperty CharacteristicProperty =
            DependencyProperty.Register("Characteristic", typeof(GattServerCharacteristic), typeof(GattServerCharacteristicSettingsControl), new PropertyMetadata(null));

        public GattServerCharacteristicSettingsControl()
        {
            // This must run first, because it creates ComboBoxMaxLength, which the loop fills.
            this.InitializeComponent();

            // Items are added in code, so index n holds the text n (index 0, "0", is not sent). The
            // XAML binds MaxLength to the SelectedIndex.
            for (int i = 0; i <= GattServerCharacteristic.MaximumMaxLength; i++)
            {
                this.ComboBoxMaxLength.Items.Add(i.ToString());
            }
        }

        public int EncryptionToInt(GattEncryption encryption)
        {
            // Maps UnauthenticatedRequired to 1 and AuthenticatedRequired to 2. Any other value,
            // including NoneRequired, maps to 0, which matches the reverse mapping below.
            switch (encryption)
            {
                case GattEncryption.UnauthenticatedRequired:
                    return 1;
                case GattEncryption.AuthenticatedRequired:
                    return 2;
                default:
                    return 0;
            }
        }

        public void IntToReadSecurity(int i)
        {
            // Any index other than 1 or 2, such as -1, becomes NoneRequired. Characteristic must
            // be non-null here.
            Characteristic.ReadSecurity = i switch
            {
                1 => GattEncryption.UnauthenticatedRequired,
                2 => GattEncryption.AuthenticatedRequired,
                _ => GattEncryption.NoneRequired,
            };
        }

        public void IntToWriteSecurity(int i)
        {
            // Uses the same index mapping as IntToReadSecurity, but sets WriteSecurity.
            Characteristic.WriteSecurity = i switch
            {
                1 => GattEncryption.UnauthenticatedRequired,
                2 => GattEncryption.AuthenticatedRequired,
                _ => GattEncryption.NoneRequired,
            };
        }
    }
}
