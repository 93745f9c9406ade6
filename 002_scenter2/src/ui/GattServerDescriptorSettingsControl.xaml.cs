/*
 * Edits one GATT server descriptor. The constructor fills the max-length box with one entry for
 * each length from 0 to GattServerDescriptor.MaximumMaxLength. The Descriptor dependency property
 * holds the descriptor being edited. EncryptionToInt turns a GattEncryption into a small index,
 * and IntToReadSecurity and IntToWriteSecurity turn such an index back and write it straight into
 * Descriptor, so those two need Descriptor set before they are called.
 */
namespace s_center2.ui
{
    /// <summary>
    /// GattServerDescriptorSettingsControl.
    /// </summary>
    public sealed partial class GattServerDescriptorSettingsControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// GattServerDescriptorSettingsControl Constructor
        /// </summary>
        public GattServerDescriptorSettingsControl()
        {

            // InitializeComponent has to run before the loop, because it creates ComboBoxMaxLength
            // from the XAML.
            this.InitializeComponent();
            // Index n holds the text n, as the XAML binds MaxLength to the SelectedIndex; 0 is not sent.
            for (int i = 0; i <= s_center2.u_connectXpress.GattServerDescriptor.MaximumMaxLength; i++)
            {
                // With MaximumMaxLength at N the box gets N + 1 entries, "0" through N, so the
                // highest index equals the largest length.
                ComboBoxMaxLength.Items.Add(i.ToString());
            }

        }

        /// <summary>
        /// Gets or sets the Descriptor property. This dependency property 
        /// indicates the value of instance descriptor.
        /// </summary>
        public s_center2.u_connectXpress.GattServerDescriptor Descriptor
        {
            get
            {
                // The as cast gives null, rather than throwing, when nothing is set or the stored
                // value is of another type.
                return GetValue(DescriptorProperty) as s_center2.u_connectXpress.GattServerDescriptor;
            }
            set
            {
                SetValue(DescriptorProperty, value);
            }
        }

        /// <summary>
        /// Identifies the Descriptor dependency property.
        /// </summary>
        public static global::Microsoft.UI.Xaml.DependencyProperty DescriptorProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "Descriptor", typeof(s_center2.u_connectXpress.GattServerDescriptor), typeof(s_center2.ui.GattServerDescriptorSettingsControl), new global::Microsoft.UI.Xaml.PropertyMetadata(null));
        /// <summary>
        /// UnauthenticatedRequired gives 1, AuthenticatedRequired gives 2, and every other value,
        /// NoneRequired among them, gives 0. For example, AuthenticatedRequired maps to 2, and
        /// IntToReadSecurity(2) maps it back to AuthenticatedRequired.
        /// </summary>
        public int EncryptionToInt(s_center2.u_connectXpress.GattEncryption encryption)
        {
            switch (encryption)
            {
                case s_center2.u_connectXpress.GattEncryption.UnauthenticatedRequired:
                    return 1;
                case s_center2.u_connectXpress.GattEncryption.AuthenticatedRequired:
                    return 2;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// This reverses EncryptionToInt for the read side. Any index other than 1 or 2, such as -1
        /// or 3, sets NoneRequired, and a null Descriptor throws a NullReferenceException here.
        /// </summary>
        public void IntToReadSecurity(int i)
        {
            switch (i)
            {
                case 1:
                    Descriptor.ReadSecurity = s_center2.u_connectXpress.GattEncryption.UnauthenticatedRequired;
                    break;
                case 2:
                    Descriptor.ReadSecurity = s_center2.u_connectXpress.GattEncryption.AuthenticatedRequired;
                    break;
                default:
                    Descriptor.ReadSecurity = s_center2.u_connectXpress.GattEncryption.NoneRequired;
                    break;
            }
        }

        /// <summary>
        /// Same mapping as IntToReadSecurity, written to WriteSecurity instead, with the same need
        /// for a non-null Descriptor.
        /// </summary>
        public void IntToWriteSecurity(int i)
        {
            switch (i)
            {
                case 1:
                    Descriptor.WriteSecurity = s_center2.u_connectXpress.GattEncryption.UnauthenticatedRequired;
                    break;
                case 2:
                    Descriptor.WriteSecurity = s_center2.u_connectXpress.GattEncryption.AuthenticatedRequired;
                    break;
                default:
                    Descriptor.WriteSecurity = s_center2.u_connectXpress.GattEncryption.NoneRequired;
                    break;
            }
        }
    }
}
