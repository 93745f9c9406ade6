/*
 * Lets the user pick a root certificate, a client certificate and a private key from disk, upload
 * them to a device through its CertificateManager, and see or remove what the device holds.
 * Setting Product connects the control to the device: it fetches the manager, listens to its
 * PropertyChanged to rebuild the certificate grid, and watches for the device opening. The list is
 * refreshed once, on Loaded if the device is already open or otherwise on the first switch to
 * Open, and then both hooks are removed. Picked paths wait in the pending fields until Upload
 * reads and sends them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using Windows.Foundation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using s_center2.u_connectXpress;
using WinRT;

namespace s_center2.ui
{
    public sealed partial class CertificateControl : UserControl, IWidgetContent, IDisposable
    {
        /// <summary>
        /// SelectFile passes this to the picker next to the specific extension.
        /// </summary>
        private const string AnyEnding = "*";
        
        private CertificateManager manager;

        /// <summary>
        /// These hold full paths that are chosen but not yet uploaded. Each is null when nothing is
        /// chosen, after its clear button, or after a successful upload.
        /// </summary>
        private string pendingCa;
        private string pendingCc;
        private string pendingPk;

        public CertificateControl()
        {
            InitializeComponent();
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (manager.Device.State() == Device.States.Open)
            {
                InitializeState();
            }
        }

        #region IWidgetContent
        public IProduct Product
        {
            get => manager.Device;
            set
            {
                if (value is not Device device)
                {
                    return;
                }
                // The manager is bound to this control's DispatcherQueue. Later members all read
                // manager, so Product has to be set before the control loads or is disposed.
                manager = device.GetManager<CertificateManager>(DispatcherQueue);
                manager.PropertyChanged += Manager_CertificatesChanged;
                device.StateChange += DeviceOnStateChange;
            }
        }

        private void DeviceOnStateChange(Device device, Device.States state)
        {
            if (state == Device.States.Open)
            {
                InitializeState();
            }
        }

        private void InitializeState()
        {
            // Both triggers are unhooked, so the refresh runs only once, whichever of load or
            // device opening happens first.
            Loaded -= OnLoaded;
            
            manager.Device.StateChange -= DeviceOnStateChange;
            // The grid itself is rebuilt only when the manager raises PropertyChanged.
            manager.RefreshList();
        }

        public IServiceCollection Services { get; set; }
        public Size DefaultSize => new(400, 300);

        public void Dispose()
        {
            manager.PropertyChanged -= Manager_CertificatesChanged;
            manager.Device.StateChange -= DeviceOnStateChange;
            
            Loaded -= OnLoaded;
        }

        public string GetDescription()
        {
            return "Certificates";
        }

        public bool AvailableForProduct(IProduct product)
        {
            return product is Device;
        }
        #endregion
        
        public Style ButtonStyle { get; set; }

        #region button-handling
        private async void ButtonSelectCa_OnClick(object sender, RoutedEventArgs e)
        {
            // A null or empty result means no file was taken, and any earlier choice stays in
            // place.
            var ca = await SelectFile(".pem");
            if (string.IsNullOrEmpty(ca))
            {
                return;
            }

            pendingCa = ca;
            TextBlockCa.Text = Path.GetFileName(pendingCa);
            ButtonClearCa.Visibility = Visibility.Visible;
        }

        private void ButtonClearCa_OnClick(object sender, RoutedEventArgs e)
        {
            pendingCa = null;
            TextBlockCa.Text = null;
            ButtonClearCa.Visibility = Visibility.Collapsed;
        }

        private async void ButtonSelectCc_OnClick(object sender, RoutedEventArgs e)
        {
            var cc = await SelectFile(".pem");
            if (string.IsNullOrEmpty(cc))
            {
                return;
            }

            pendingCc = cc;
            TextBlockCc.Text = Path.GetFileName(pendingCc);
            ButtonClearCc.Visibility = Visibility.Visible;
        }

        private void ButtonClearCc_OnClick(object sender, RoutedEventArgs e)
        {
            pendingCc = null;
            TextBlockCc.Text = null;
            ButtonClearCc.Visibility = Visibility.Collapsed;
        }

        private async void ButtonSelectPk_OnClick(object sender, RoutedEventArgs e)
        {
            var pk = await SelectFile(".key");
            if (string.IsNullOrEmpty(pk))
            {
                return;
            }

            pendingPk = pk;
            TextBlockPk.Text = Path.GetFileName(pendingPk);
            ButtonClearPk.Visibility = Visibility.Visible;
        }

        private void ButtonClearPk_OnClick(object sender, RoutedEventArgs e)
        {
            pendingPk = null;
            TextBlockPk.Text = null;
            ButtonClearPk.Visibility = Visibility.Collapsed;
        }

        private void ButtonUpload_OnClick(object sender, RoutedEventArgs e)
        {
            // The three files are read and sent one after another, each on its own. If Services is
            // null or a read yields no items, that file is skipped and its selection stays. The
            // displayed file name becomes the upload name, so the upload has to happen before the
            // clear handler wipes that text.
            var ca = Services?.FileService.Read(pendingCa);
            if (ca is {Count: > 0})
            {
                manager.Upload(TextBlockCa.Text, CertificateManager.CertificateType.Root, null, ca);
                ButtonClearCa_OnClick(sender, e);
            }

            var cc = Services?.FileService.Read(pendingCc);
            if (cc is {Count: > 0})
            {
                manager.Upload(TextBlockCc.Text, CertificateManager.CertificateType.Client, null, cc);
                ButtonClearCc_OnClick(sender, e);
            }

            var pk = Services?.FileService.Read(pendingPk);
            if (pk is {Count: > 0})
            {
                // Only the private key carries the password from PasswordBox; both certificates
                // are sent with null.
                manager.Upload(TextBlockPk.Text, CertificateManager.CertificateType.PrivateKey, PasswordBox.Password, pk);
                ButtonClearPk_OnClick(sender, e);
            }
        }

        /// <summary>
        /// Any property change on the manager rebuilds the whole grid from manager.Certificates.
        /// Each certificate gets one auto-height row, with its name in column 0 and a remove button
        /// in column 1; three certificates give three rows and six children.
        /// </summary>
        private void Manager_CertificatesChanged(object sender, PropertyChangedEventArgs args)
        {
            PanelCertificates.Children.Clear();
            PanelCertificates.RowDefinitions.Clear();
            
            for (var row = 0; row < manager.Certificates.Count; row++)
            {
                var certificate = manager.Certificates[row];

                var name = new TextBlock
                {
                    Text = certificate.Name
                };
                
                // The remove button takes the clear button's style unless the host has supplied
                // ButtonStyle.
                var remove = new Button
                {
                    Tag = "\uE74D",
                    HorizontalAlignment = HorizontalAlignment.Right,
                    Style = ButtonClearCa.Style
                };

                if (ButtonStyle != null)
                {
                    remove.Style = ButtonStyle;
                }

                // certificate is declared inside the loop, so each button removes its own entry
                // rather than the last one.
                remove.Click += (_, _) => { 
                    manager.Remove(certificate);
                };
                
                
                PanelCertificates.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
                PanelCertificates.Children.Add(name);
                PanelCertificates.Children.Add(remove);
                
                Grid.SetRow(name, row);
                Grid.SetColumn(name, 0);
                Grid.SetRow(remove, row);
                Grid.SetColumn(remove, 1);
            }
        }
        #endregion
        
        /// <summary>
        /// Callers treat a null or empty path as nothing chosen.
        /// </summary>
        private async Task<string> SelectFile(string ending)
        {
            return await Services.FilePicker.Open(new[] { ending, AnyEnding });
        }
    }
}
