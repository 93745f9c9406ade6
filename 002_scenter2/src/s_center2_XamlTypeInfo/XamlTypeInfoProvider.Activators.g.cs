namespace s_center2.s_center2_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
            {
                this.InitTypeTables();
            }
            for (int i=0; i<_typeNameTable.Length; i++)
            {
                if (string.CompareOrdinal(_typeNameTable[i], typeName) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        private int LookupTypeIndexByType(global::System.Type type)
        {
            if (_typeTable == null)
            {
                this.InitTypeTables();
            }
            for (int i=0; i<_typeTable.Length; i++)
            {
                if (type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }

        private object Activate_0_XamlControlsResources()
        {
            return new global::Microsoft.UI.Xaml.Controls.XamlControlsResources();
        }

        private object Activate_4_ProgressBar()
        {
            return new global::Microsoft.UI.Xaml.Controls.ProgressBar();
        }

        private object Activate_8_ProgressRing()
        {
            return new global::Microsoft.UI.Xaml.Controls.ProgressRing();
        }

        private object Activate_12_Expander()
        {
            return new global::Microsoft.UI.Xaml.Controls.Expander();
        }

        private object Activate_20_NavigationView()
        {
            return new global::Microsoft.UI.Xaml.Controls.NavigationView();
        }

        private object Activate_33_NavigationViewTemplateSettings()
        {
            return new global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings();
        }

        private object Activate_34_NavigationViewItem()
        {
            return new global::Microsoft.UI.Xaml.Controls.NavigationViewItem();
        }

        private object Activate_37_NavigationViewItemPresenter()
        {
            return new global::Microsoft.UI.Xaml.Controls.Primitives.NavigationViewItemPresenter();
        }

        private object Activate_38_NavigationViewItemPresenterTemplateSettings()
        {
            return new global::Microsoft.UI.Xaml.Controls.Primitives.NavigationViewItemPresenterTemplateSettings();
        }

        private object Activate_39_MarkdownTextBlock()
        {
            return new global::CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock();
        }

        private object Activate_46_StyleDictionary()
        {
            return new global::ColorCode.Styling.StyleDictionary();
        }

        private object Activate_48_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::ColorCode.Styling.Style>();
        }

        private object Activate_51_GridSplitter()
        {
            return new global::CommunityToolkit.WinUI.UI.Controls.GridSplitter();
        }

        private object Activate_56_Indicator()
        {
            return new global::s_center2.ui.Indicator();
        }

        private object Activate_58_WidgetControl()
        {
            return new global::s_center2.ui.WidgetControl();
        }

        private object Activate_59_DetailListViewItem()
        {
            return new global::s_center2.ui.DetailListViewItem();
        }

        private object Activate_61_DetailListView()
        {
            return new global::s_center2.ui.DetailListView();
        }

        private object Activate_66_ItemsRepeater()
        {
            return new global::Microsoft.UI.Xaml.Controls.ItemsRepeater();
        }

        private object Activate_70_StackLayout()
        {
            return new global::Microsoft.UI.Xaml.Controls.StackLayout();
        }

        private object Activate_71_VirtualizingLayout()
        {
            return new global::Microsoft.UI.Xaml.Controls.VirtualizingLayout();
        }

        private object Activate_77_AnimatedVisualPlayer()
        {
            return new global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer();
        }

        private object Activate_89_RadialGradientBrush()
        {
            return new global::Microsoft.UI.Xaml.Media.RadialGradientBrush();
        }

        private object Activate_99_TextToGlyphFontSize()
        {
            return new global::s_center2.ui.TextToGlyphFontSize();
        }

        private object Activate_100_NullOrEmptyToVisibilityConverter()
        {
            return new global::s_center2.ui.NullOrEmptyToVisibilityConverter();
        }

        private object Activate_101_BooleanToVisibilityConverter()
        {
            return new global::s_center2.ui.BooleanToVisibilityConverter();
        }

        private object Activate_102_BooleanToVisibilityReverseConverter()
        {
            return new global::s_center2.ui.BooleanToVisibilityReverseConverter();
        }

        private object Activate_103_AddProductPage()
        {
            return new global::s_center2.ui.AddProductPage();
        }

        private object Activate_105_Dictionary()
        {
            return new global::System.Collections.Generic.Dictionary<string, string>();
        }

        private object Activate_106_BufferedTextArea()
        {
            return new global::s_center2.ui.BufferedTextArea();
        }

        private object Activate_107_AtManualControl()
        {
            return new global::s_center2.ui.AtManualControl();
        }

        private object Activate_108_AtManual()
        {
            return new global::s_center2.u_connectXpress.AtManual();
        }

        private object Activate_109_AtCommandTerminal()
        {
            return new global::s_center2.ui.AtCommandTerminal();
        }

        private object Activate_113_CertificateControl()
        {
            return new global::s_center2.ui.CertificateControl();
        }

        private object Activate_114_FlashControl()
        {
            return new global::s_center2.ui.FlashControl();
        }

        private object Activate_118_DeviceConfigurationPage()
        {
            return new global::s_center2.ui.DeviceConfigurationPage();
        }

        private object Activate_120_DeviceInformationControl()
        {
            return new global::s_center2.ui.DeviceInformationControl();
        }

        private object Activate_121_DevicePanelControl()
        {
            return new global::s_center2.ui.DevicePanelControl();
        }

        private object Activate_122_DeviceHelpManager()
        {
            return new global::s_center2.u_connectXpress.DeviceHelpManager();
        }

        private object Activate_124_GattClientServiceControl()
        {
            return new global::s_center2.ui.GattClientServiceControl();
        }

        private object Activate_125_GattServerService()
        {
            return new global::s_center2.u_connectXpress.GattServerService();
        }

        private object Activate_127_GattClientControl()
        {
            return new global::s_center2.ui.GattClientControl();
        }

        private object Activate_128_GattServerCharacteristicSettingsControl()
        {
            return new global::s_center2.ui.GattServerCharacteristicSettingsControl();
        }

        private object Activate_129_GattServerCharacteristic()
        {
            return new global::s_center2.u_connectXpress.GattServerCharacteristic();
        }

        private object Activate_131_GattServerServiceControl()
        {
            return new global::s_center2.ui.GattServerServiceControl();
        }

        private object Activate_132_GattServerControl()
        {
            return new global::s_center2.ui.GattServerControl();
        }

        private object Activate_133_GattServerManager()
        {
            return new global::s_center2.u_connectXpress.GattServerManager();
        }

        private object Activate_134_GattServerDescriptorSettingsControl()
        {
            return new global::s_center2.ui.GattServerDescriptorSettingsControl();
        }

        private object Activate_135_GattServerDescriptor()
        {
            return new global::s_center2.u_connectXpress.GattServerDescriptor();
        }

        private object Activate_136_GetAnchorsControl()
        {
            return new global::s_center2.ui.GetAnchorsControl();
        }

        private object Activate_137_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::s_center2.u_Locate.Anchor>();
        }

        private object Activate_138_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::s_center2.u_Locate.Anchor>();
        }

        private object Activate_139_Anchor()
        {
            return new global::s_center2.u_Locate.Anchor();
        }

        private object Activate_140_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::s_center2.u_Locate.Area>();
        }

        private object Activate_141_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::s_center2.u_Locate.Area>();
        }

        private object Activate_142_Area()
        {
            return new global::s_center2.u_Locate.Area();
        }

        private object Activate_143_List()
        {
            return new global::System.Collections.Generic.List<string>();
        }

        private object Activate_144_GetAreasControl()
        {
            return new global::s_center2.ui.GetAreasControl();
        }

        private object Activate_146_ProductDescriptionControl()
        {
            return new global::s_center2.ui.ProductDescriptionControl();
        }

        private object Activate_147_LocateDescriptionWidget()
        {
            return new global::s_center2.ui.LocateDescriptionWidget();
        }

        private object Activate_148_LocatePanelControl()
        {
            return new global::s_center2.ui.LocatePanelControl();
        }

        private object Activate_150_StartPage()
        {
            return new global::s_center2.ui.StartPage();
        }

        private object Activate_151_WorkSpaceStore()
        {
            return new global::s_center2.ui.WorkSpaceStore();
        }

        private object Activate_152_SettingsPage()
        {
            return new global::s_center2.ui.SettingsPage();
        }

        private object Activate_153_WidgetPanel()
        {
            return new global::s_center2.ui.WidgetPanel();
        }

        private object Activate_157_ProductSelectionPage()
        {
            return new global::s_center2.ui.ProductSelectionPage();
        }

        private object Activate_158_ProductSelector()
        {
            return new global::s_center2.ui.ProductSelector();
        }

        private object Activate_159_TabbedPanel()
        {
            return new global::s_center2.ui.TabbedPanel();
        }

        private object Activate_165_MqttConnectControl()
        {
            return new global::s_center2.ui.MqttConnectControl();
        }

        private object Activate_166_MqttManager()
        {
            return new global::s_center2.u_connectXpress.MqttManager();
        }

        private object Activate_167_CertificateManager()
        {
            return new global::s_center2.u_connectXpress.CertificateManager();
        }

        private object Activate_168_MqttTopicControl()
        {
            return new global::s_center2.ui.MqttTopicControl();
        }

        private object Activate_170_MqttTopicsControl()
        {
            return new global::s_center2.ui.MqttTopicsControl();
        }

        private object Activate_171_NewsArticle()
        {
            return new global::s_center2.ui.NewsArticle();
        }

        private object Activate_172_NewsObject()
        {
            return new global::s_center2.ui.NewsObject();
        }

        private object Activate_173_ReleaseNotesControl()
        {
            return new global::s_center2.ui.ReleaseNotesControl();
        }

        private object Activate_174_SocketControl()
        {
            return new global::s_center2.ui.SocketControl();
        }

        private object Activate_175_UserCommandControl()
        {
            return new global::s_center2.ui.UserCommandControl();
        }

        private object Activate_176_AtManualCommand()
        {
            return new global::s_center2.u_connectXpress.AtManualCommand();
        }

        private object Activate_177_UserCommandsControl()
        {
            return new global::s_center2.ui.UserCommandsControl();
        }

        private object Activate_178_WiFiCredentialControl()
        {
            return new global::s_center2.ui.WiFiCredentialControl();
        }

        private object Activate_179_WiFiScanControl()
        {
            return new global::s_center2.ui.WiFiScanControl();
        }

        private object Activate_180_WiFiStationControl()
        {
            return new global::s_center2.ui.WiFiStationControl();
        }

        private object Activate_181_WorkspaceHighlight()
        {
            return new global::s_center2.ui.WorkspaceHighlight();
        }

        private void MapAdd_0_XamlControlsResources(object instance, object key, object item)
        {
            global::System.Collections.Generic.IDictionary<object, object> collection = (global::System.Collections.Generic.IDictionary<object, object>)instance;
            global::System.Object keyTyped = (global::System.Object)key;
            global::System.Object itemTyped = (global::System.Object)item;
            collection.Add(keyTyped, itemTyped);
        }

        private void VectorAdd_25_IList(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<object> collection = (global::System.Collections.Generic.ICollection<object>)instance;
            global::System.Object itemTyped = (global::System.Object)item;
            collection.Add(itemTyped);
        }

        private void VectorAdd_46_StyleDictionary(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::ColorCode.Styling.Style> collection = (global::System.Collections.Generic.ICollection<global::ColorCode.Styling.Style>)instance;
            global::ColorCode.Styling.Style itemTyped = (global::ColorCode.Styling.Style)item;
            collection.Add(itemTyped);
        }

        private void VectorAdd_47_KeyedCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::ColorCode.Styling.Style> collection = (global::System.Collections.Generic.ICollection<global::ColorCode.Styling.Style>)instance;
            global::ColorCode.Styling.Style itemTyped = (global::ColorCode.Styling.Style)item;
            collection.Add(itemTyped);
        }

        private void VectorAdd_48_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::ColorCode.Styling.Style> collection = (global::System.Collections.Generic.ICollection<global::ColorCode.Styling.Style>)instance;
            global::ColorCode.Styling.Style itemTyped = (global::ColorCode.Styling.Style)item;
            collection.Add(itemTyped);
        }

        private void VectorAdd_91_IObservableVector(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Media.GradientStop> collection = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Media.GradientStop>)instance;
            global::Microsoft.UI.Xaml.Media.GradientStop itemTyped = (global::Microsoft.UI.Xaml.Media.GradientStop)item;
            collection.Add(itemTyped);
        }

        private void MapAdd_105_Dictionary(object instance, object key, object item)
        {
            global::System.Collections.Generic.IDictionary<string, string> collection = (global::System.Collections.Generic.IDictionary<string, string>)instance;
            global::System.String keyTyped = (global::System.String)key;
            global::System.String itemTyped = (global::System.String)item;
            collection.Add(keyTyped, itemTyped);
        }

        private void VectorAdd_137_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::s_center2.u_Locate.Anchor> collection = (global::System.Collections.Generic.ICollection<global::s_center2.u_Locate.Anchor>)instance;
            global::s_center2.u_Locate.Anchor itemTyped = (global::s_center2.u_Locate.Anchor)item;
            collection.Add(itemTyped);
        }

        private void VectorAdd_138_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::s_center2.u_Locate.Anchor> collection = (global::System.Collections.Generic.ICollection<global::s_center2.u_Locate.Anchor>)instance;
            global::s_center2.u_Locate.Anchor itemTyped = (global::s_center2.u_Locate.Anchor)item;
            collection.Add(itemTyped);
        }

        private void VectorAdd_140_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::s_center2.u_Locate.Area> collection = (global::System.Collections.Generic.ICollection<global::s_center2.u_Locate.Area>)instance;
            global::s_center2.u_Locate.Area itemTyped = (global::s_center2.u_Locate.Area)item;
            collection.Add(itemTyped);
        }

        private void VectorAdd_141_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::s_center2.u_Locate.Area> collection = (global::System.Collections.Generic.ICollection<global::s_center2.u_Locate.Area>)instance;
            global::s_center2.u_Locate.Area itemTyped = (global::s_center2.u_Locate.Area)item;
            collection.Add(itemTyped);
        }

        private void VectorAdd_143_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<string> collection = (global::System.Collections.Generic.ICollection<string>)instance;
            global::System.String itemTyped = (global::System.String)item;
            collection.Add(itemTyped);
        }
    }
}
