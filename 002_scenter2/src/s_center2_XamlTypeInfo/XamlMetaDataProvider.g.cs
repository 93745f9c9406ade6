#pragma warning disable 1591

namespace s_center2.s_center2_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler","1.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public sealed partial class XamlMetaDataProvider : global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider
    {
        private global::s_center2.s_center2_XamlTypeInfo.XamlTypeInfoProvider _provider;
        private global::s_center2.s_center2_XamlTypeInfo.XamlTypeInfoProvider Provider
        {
            get
            {
                if (_provider is null)
                {
                    _provider = new global::s_center2.s_center2_XamlTypeInfo.XamlTypeInfoProvider();
                }
                return _provider;
            }
        }
        [global::Windows.Foundation.Metadata.DefaultOverloadAttribute]
        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlType(global::System.Type type)
        {
            return Provider.GetXamlTypeByType(type);
        }
        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlType(string fullName)
        {
            return Provider.GetXamlTypeByName(fullName);
        }

        public global::Microsoft.UI.Xaml.Markup.XmlnsDefinition[] GetXmlnsDefinitions()
        {
            return new global::Microsoft.UI.Xaml.Markup.XmlnsDefinition[0];
        }
    }
}

#pragma warning restore 1591
