#pragma warning disable 1591

namespace s_center2.s_center2_XamlTypeInfo
{
    partial class XamlTypeInfoProvider
    {
        private global::Microsoft.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            XamlSystemBaseType xamlType = null;
            global::System.String typeName = _typeNameTable[typeIndex];
            global::System.Type userType = _typeTable[typeIndex];
            
            switch (typeIndex)
            {
            case 0:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.ResourceDictionary"));
                    ((XamlUserType)xamlType).Activator = Activate_0_XamlControlsResources;
                    ((XamlUserType)xamlType).DictionaryAdd = MapAdd_0_XamlControlsResources;
                    ((XamlUserType)xamlType).AddMemberName("UseCompactResources");
                }
                break;
            case 1:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 2:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 3:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 4:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.RangeBase"));
                    ((XamlUserType)xamlType).Activator = Activate_4_ProgressBar;
                    ((XamlUserType)xamlType).AddMemberName("IsIndeterminate");
                    ((XamlUserType)xamlType).AddMemberName("ShowError");
                    ((XamlUserType)xamlType).AddMemberName("ShowPaused");
                    ((XamlUserType)xamlType).AddMemberName("TemplateSettings");
                }
                break;
            case 5:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 6:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                }
                break;
            case 7:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 8:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    ((XamlUserType)xamlType).Activator = Activate_8_ProgressRing;
                    ((XamlUserType)xamlType).AddMemberName("IsActive");
                    ((XamlUserType)xamlType).AddMemberName("IsIndeterminate");
                    ((XamlUserType)xamlType).AddMemberName("Maximum");
                    ((XamlUserType)xamlType).AddMemberName("Minimum");
                    ((XamlUserType)xamlType).AddMemberName("TemplateSettings");
                    ((XamlUserType)xamlType).AddMemberName("Value");
                }
                break;
            case 9:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 10:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 11:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                }
                break;
            case 12:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    ((XamlUserType)xamlType).Activator = Activate_12_Expander;
                    ((XamlUserType)xamlType).AddMemberName("IsExpanded");
                    ((XamlUserType)xamlType).AddMemberName("ExpandDirection");
                    ((XamlUserType)xamlType).AddMemberName("Header");
                    ((XamlUserType)xamlType).AddMemberName("HeaderTemplate");
                    ((XamlUserType)xamlType).AddMemberName("HeaderTemplateSelector");
                    ((XamlUserType)xamlType).AddMemberName("TemplateSettings");
                }
                break;
            case 13:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 14:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).AddEnumValue("Down", global::Microsoft.UI.Xaml.Controls.ExpandDirection.Down);
                    ((XamlUserType)xamlType).AddEnumValue("Up", global::Microsoft.UI.Xaml.Controls.ExpandDirection.Up);
                }
                break;
            case 15:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                }
                break;
            case 16:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                }
                break;
            case 17:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 18:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 19:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                }
                break;
            case 20:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    ((XamlUserType)xamlType).Activator = Activate_20_NavigationView;
                    ((XamlUserType)xamlType).AddMemberName("PaneDisplayMode");
                    ((XamlUserType)xamlType).AddMemberName("AlwaysShowHeader");
                    ((XamlUserType)xamlType).AddMemberName("AutoSuggestBox");
                    ((XamlUserType)xamlType).AddMemberName("CompactModeThresholdWidth");
                    ((XamlUserType)xamlType).AddMemberName("CompactPaneLength");
                    ((XamlUserType)xamlType).AddMemberName("ContentOverlay");
                    ((XamlUserType)xamlType).AddMemberName("DisplayMode");
                    ((XamlUserType)xamlType).AddMemberName("ExpandedModeThresholdWidth");
                    ((XamlUserType)xamlType).AddMemberName("FooterMenuItems");
                    ((XamlUserType)xamlType).AddMemberName("FooterMenuItemsSource");
                    ((XamlUserType)xamlType).AddMemberName("Header");
                    ((XamlUserType)xamlType).AddMemberName("HeaderTemplate");
                    ((XamlUserType)xamlType).AddMemberName("IsBackButtonVisible");
                    ((XamlUserType)xamlType).AddMemberName("IsBackEnabled");
                    ((XamlUserType)xamlType).AddMemberName("IsPaneOpen");
                    ((XamlUserType)xamlType).AddMemberName("IsPaneToggleButtonVisible");
                    ((XamlUserType)xamlType).AddMemberName("IsPaneVisible");
                    ((XamlUserType)xamlType).AddMemberName("IsSettingsVisible");
                    ((XamlUserType)xamlType).AddMemberName("IsTitleBarAutoPaddingEnabled");
                    ((XamlUserType)xamlType).AddMemberName("MenuItemContainerStyle");
                    ((XamlUserType)xamlType).AddMemberName("MenuItemContainerStyleSelector");
                    ((XamlUserType)xamlType).AddMemberName("MenuItemTemplate");
                    ((XamlUserType)xamlType).AddMemberName("MenuItemTemplateSelector");
                    ((XamlUserType)xamlType).AddMemberName("MenuItems");
                    ((XamlUserType)xamlType).AddMemberName("MenuItemsSource");
                    ((XamlUserType)xamlType).AddMemberName("OpenPaneLength");
                    ((XamlUserType)xamlType).AddMemberName("OverflowLabelMode");
                    ((XamlUserType)xamlType).AddMemberName("PaneCustomContent");
                    ((XamlUserType)xamlType).AddMemberName("PaneFooter");
                    ((XamlUserType)xamlType).AddMemberName("PaneHeader");
                    ((XamlUserType)xamlType).AddMemberName("PaneTitle");
                    ((XamlUserType)xamlType).AddMemberName("PaneToggleButtonStyle");
                    ((XamlUserType)xamlType).AddMemberName("SelectedItem");
                    ((XamlUserType)xamlType).AddMemberName("SelectionFollowsFocus");
                    ((XamlUserType)xamlType).AddMemberName("SettingsItem");
                    ((XamlUserType)xamlType).AddMemberName("ShoulderNavigationEnabled");
                    ((XamlUserType)xamlType).AddMemberName("TemplateSettings");
                }
                break;
            case 21:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Auto);
                    ((XamlUserType)xamlType).AddEnumValue("Left", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Left);
                    ((XamlUserType)xamlType).AddEnumValue("Top", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Top);
                    ((XamlUserType)xamlType).AddEnumValue("LeftCompact", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftCompact);
                    ((XamlUserType)xamlType).AddEnumValue("LeftMinimal", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftMinimal);
                }
                break;
            case 22:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 23:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 24:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).AddEnumValue("Minimal", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Minimal);
                    ((XamlUserType)xamlType).AddEnumValue("Compact", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Compact);
                    ((XamlUserType)xamlType).AddEnumValue("Expanded", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Expanded);
                }
                break;
            case 25:
                {
                    xamlType = new XamlUserType(this, typeName, userType, null);
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_25_IList;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                }
                break;
            case 26:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).AddEnumValue("Collapsed", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Collapsed);
                    ((XamlUserType)xamlType).AddEnumValue("Visible", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Visible);
                    ((XamlUserType)xamlType).AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Auto);
                }
                break;
            case 27:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 28:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 29:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).AddEnumValue("MoreLabel", global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.MoreLabel);
                    ((XamlUserType)xamlType).AddEnumValue("NoLabel", global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.NoLabel);
                }
                break;
            case 30:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 31:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).AddEnumValue("Disabled", global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Disabled);
                    ((XamlUserType)xamlType).AddEnumValue("Enabled", global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Enabled);
                }
                break;
            case 32:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).AddEnumValue("WhenSelectionFollowsFocus", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.WhenSelectionFollowsFocus);
                    ((XamlUserType)xamlType).AddEnumValue("Always", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Always);
                    ((XamlUserType)xamlType).AddEnumValue("Never", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Never);
                }
                break;
            case 33:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                }
                break;
            case 34:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItemBase"));
                    ((XamlUserType)xamlType).Activator = Activate_34_NavigationViewItem;
                    ((XamlUserType)xamlType).AddMemberName("CompactPaneLength");
                    ((XamlUserType)xamlType).AddMemberName("HasUnrealizedChildren");
                    ((XamlUserType)xamlType).AddMemberName("Icon");
                    ((XamlUserType)xamlType).AddMemberName("IsChildSelected");
                    ((XamlUserType)xamlType).AddMemberName("IsExpanded");
                    ((XamlUserType)xamlType).AddMemberName("MenuItems");
                    ((XamlUserType)xamlType).AddMemberName("MenuItemsSource");
                    ((XamlUserType)xamlType).AddMemberName("SelectsOnInvoked");
                }
                break;
            case 35:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    ((XamlUserType)xamlType).AddMemberName("IsSelected");
                }
                break;
            case 36:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 37:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    ((XamlUserType)xamlType).Activator = Activate_37_NavigationViewItemPresenter;
                    ((XamlUserType)xamlType).AddMemberName("Icon");
                    ((XamlUserType)xamlType).AddMemberName("TemplateSettings");
                }
                break;
            case 38:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                }
                break;
            case 39:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    ((XamlUserType)xamlType).Activator = Activate_39_MarkdownTextBlock;
                    ((XamlUserType)xamlType).AddMemberName("Header1FontSize");
                    ((XamlUserType)xamlType).AddMemberName("Header1Foreground");
                    ((XamlUserType)xamlType).AddMemberName("Header1FontWeight");
                    ((XamlUserType)xamlType).AddMemberName("Header1Margin");
                    ((XamlUserType)xamlType).AddMemberName("Header2FontSize");
                    ((XamlUserType)xamlType).AddMemberName("Header2Foreground");
                    ((XamlUserType)xamlType).AddMemberName("Header2FontWeight");
                    ((XamlUserType)xamlType).AddMemberName("Header2Margin");
                    ((XamlUserType)xamlType).AddMemberName("Header3FontSize");
                    ((XamlUserType)xamlType).AddMemberName("Header3Foreground");
                    ((XamlUserType)xamlType).AddMemberName("Header3FontWeight");
                    ((XamlUserType)xamlType).AddMemberName("Header3Margin");
                    ((XamlUserType)xamlType).AddMemberName("Header4FontSize");
                    ((XamlUserType)xamlType).AddMemberName("Header4Foreground");
                    ((XamlUserType)xamlType).AddMemberName("Header4FontWeight");
                    ((XamlUserType)xamlType).AddMemberName("Header4Margin");
                    ((XamlUserType)xamlType).AddMemberName("Header5FontSize");
                    ((XamlUserType)xamlType).AddMemberName("Header5Foreground");
                    ((XamlUserType)xamlType).AddMemberName("Header5FontWeight");
                    ((XamlUserType)xamlType).AddMemberName("Header5Margin");
                    ((XamlUserType)xamlType).AddMemberName("Header6FontSize");
                    ((XamlUserType)xamlType).AddMemberName("Header6Foreground");
                    ((XamlUserType)xamlType).AddMemberName("Header6FontWeight");
                    ((XamlUserType)xamlType).AddMemberName("Header6Margin");
                    ((XamlUserType)xamlType).AddMemberName("CodeBackground");
                    ((XamlUserType)xamlType).AddMemberName("CodeBorderBrush");
                    ((XamlUserType)xamlType).AddMemberName("CodeBorderThickness");
                    ((XamlUserType)xamlType).AddMemberName("CodeForeground");
                    ((XamlUserType)xamlType).AddMemberName("CodeMargin");
                    ((XamlUserType)xamlType).AddMemberName("CodePadding");
                    ((XamlUserType)xamlType).AddMemberName("InlineCodeBackground");
                    ((XamlUserType)xamlType).AddMemberName("InlineCodeBorderBrush");
                    ((XamlUserType)xamlType).AddMemberName("InlineCodeBorderThickness");
                    ((XamlUserType)xamlType).AddMemberName("InlineCodeForeground");
                    ((XamlUserType)xamlType).AddMemberName("InlineCodeMargin");
                    ((XamlUserType)xamlType).AddMemberName("InlineCodePadding");
                    ((XamlUserType)xamlType).AddMemberName("QuoteBackground");
                    ((XamlUserType)xamlType).AddMemberName("QuoteBorderBrush");
                    ((XamlUserType)xamlType).AddMemberName("QuoteBorderThickness");
                    ((XamlUserType)xamlType).AddMemberName("QuoteForeground");
                    ((XamlUserType)xamlType).AddMemberName("QuoteMargin");
                    ((XamlUserType)xamlType).AddMemberName("QuotePadding");
                    ((XamlUserType)xamlType).AddMemberName("LinkForeground");
                    ((XamlUserType)xamlType).AddMemberName("ListMargin");
                    ((XamlUserType)xamlType).AddMemberName("ParagraphMargin");
                    ((XamlUserType)xamlType).AddMemberName("TableBorderBrush");
                    ((XamlUserType)xamlType).AddMemberName("TableBorderThickness");
                    ((XamlUserType)xamlType).AddMemberName("TableCellPadding");
                    ((XamlUserType)xamlType).AddMemberName("TableMargin");
                    ((XamlUserType)xamlType).AddMemberName("HorizontalRuleBrush");
                    ((XamlUserType)xamlType).AddMemberName("HorizontalRuleThickness");
                    ((XamlUserType)xamlType).AddMemberName("HorizontalRuleMargin");
                    ((XamlUserType)xamlType).AddMemberName("YamlBorderBrush");
                    ((XamlUserType)xamlType).AddMemberName("YamlBorderThickness");
                    ((XamlUserType)xamlType).AddMemberName("ImageMaxWidth");
                    ((XamlUserType)xamlType).AddMemberName("ImageMaxHeight");
                    ((XamlUserType)xamlType).AddMemberName("ImageStretch");
                    ((XamlUserType)xamlType).AddMemberName("ListGutterWidth");
                    ((XamlUserType)xamlType).AddMemberName("ListBulletSpacing");
                    ((XamlUserType)xamlType).AddMemberName("ParagraphLineHeight");
                    ((XamlUserType)xamlType).AddMemberName("TextWrapping");
                    ((XamlUserType)xamlType).AddMemberName("Text");
                    ((XamlUserType)xamlType).AddMemberName("UseSyntaxHighlighting");
                    ((XamlUserType)xamlType).AddMemberName("WrapCodeBlock");
                    ((XamlUserType)xamlType).AddMemberName("CodeStyling");
                    ((XamlUserType)xamlType).AddMemberName("IsTextSelectionEnabled");
                    ((XamlUserType)xamlType).AddMemberName("CodeFontFamily");
                    ((XamlUserType)xamlType).AddMemberName("InlineCodeFontFamily");
                    ((XamlUserType)xamlType).AddMemberName("EmojiFontFamily");
                    ((XamlUserType)xamlType).AddMemberName("UriPrefix");
                    ((XamlUserType)xamlType).AddMemberName("SchemeList");
                }
                break;
            case 40:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 41:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                }
                break;
            case 42:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                }
                break;
            case 43:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 44:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 45:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 46:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.KeyedCollection`2<String, ColorCode.Styling.Style>"));
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_46_StyleDictionary;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                }
                break;
            case 47:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<ColorCode.Styling.Style>"));
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_47_KeyedCollection;
                }
                break;
            case 48:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).Activator = Activate_48_Collection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_48_Collection;
                }
                break;
            case 49:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).AddMemberName("Background");
                    ((XamlUserType)xamlType).AddMemberName("Foreground");
                    ((XamlUserType)xamlType).AddMemberName("ScopeName");
                    ((XamlUserType)xamlType).AddMemberName("ReferenceName");
                    ((XamlUserType)xamlType).AddMemberName("Italic");
                    ((XamlUserType)xamlType).AddMemberName("Bold");
                }
                break;
            case 50:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 51:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    ((XamlUserType)xamlType).Activator = Activate_51_GridSplitter;
                    ((XamlUserType)xamlType).AddMemberName("GripperForeground");
                    ((XamlUserType)xamlType).AddMemberName("Element");
                    ((XamlUserType)xamlType).AddMemberName("ResizeDirection");
                    ((XamlUserType)xamlType).AddMemberName("ResizeBehavior");
                    ((XamlUserType)xamlType).AddMemberName("ParentLevel");
                    ((XamlUserType)xamlType).AddMemberName("GripperCursor");
                    ((XamlUserType)xamlType).AddMemberName("GripperCustomCursorResource");
                    ((XamlUserType)xamlType).AddMemberName("CursorBehavior");
                }
                break;
            case 52:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).AddEnumValue("Auto", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GridResizeDirection.Auto);
                    ((XamlUserType)xamlType).AddEnumValue("Columns", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GridResizeDirection.Columns);
                    ((XamlUserType)xamlType).AddEnumValue("Rows", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GridResizeDirection.Rows);
                }
                break;
            case 53:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).AddEnumValue("BasedOnAlignment", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GridResizeBehavior.BasedOnAlignment);
                    ((XamlUserType)xamlType).AddEnumValue("CurrentAndNext", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GridResizeBehavior.CurrentAndNext);
                    ((XamlUserType)xamlType).AddEnumValue("PreviousAndCurrent", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GridResizeBehavior.PreviousAndCurrent);
                    ((XamlUserType)xamlType).AddEnumValue("PreviousAndNext", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GridResizeBehavior.PreviousAndNext);
                }
                break;
            case 54:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).AddEnumValue("Default", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GripperCursorType.Default);
                    ((XamlUserType)xamlType).AddEnumValue("Arrow", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GripperCursorType.Arrow);
                    ((XamlUserType)xamlType).AddEnumValue("Cross", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GripperCursorType.Cross);
                    ((XamlUserType)xamlType).AddEnumValue("Custom", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GripperCursorType.Custom);
                    ((XamlUserType)xamlType).AddEnumValue("Hand", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GripperCursorType.Hand);
                    ((XamlUserType)xamlType).AddEnumValue("Help", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GripperCursorType.Help);
                    ((XamlUserType)xamlType).AddEnumValue("IBeam", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GripperCursorType.IBeam);
                    ((XamlUserType)xamlType).AddEnumValue("SizeAll", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GripperCursorType.SizeAll);
                    ((XamlUserType)xamlType).AddEnumValue("SizeNortheastSouthwest", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GripperCursorType.SizeNortheastSouthwest);
                    ((XamlUserType)xamlType).AddEnumValue("SizeNorthSouth", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GripperCursorType.SizeNorthSouth);
                    ((XamlUserType)xamlType).AddEnumValue("SizeNorthwestSoutheast", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GripperCursorType.SizeNorthwestSoutheast);
                    ((XamlUserType)xamlType).AddEnumValue("SizeWestEast", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GripperCursorType.SizeWestEast);
                    ((XamlUserType)xamlType).AddEnumValue("UniversalNo", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GripperCursorType.UniversalNo);
                    ((XamlUserType)xamlType).AddEnumValue("UpArrow", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GripperCursorType.UpArrow);
                    ((XamlUserType)xamlType).AddEnumValue("Wait", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.GripperCursorType.Wait);
                }
                break;
            case 55:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).AddEnumValue("ChangeOnSplitterHover", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.SplitterCursorBehavior.ChangeOnSplitterHover);
                    ((XamlUserType)xamlType).AddEnumValue("ChangeOnGripperHover", global::CommunityToolkit.WinUI.UI.Controls.GridSplitter.SplitterCursorBehavior.ChangeOnGripperHover);
                }
                break;
            case 56:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    ((XamlUserType)xamlType).Activator = Activate_56_Indicator;
                    ((XamlUserType)xamlType).AddMemberName("Text");
                    ((XamlUserType)xamlType).AddMemberName("Indication");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 57:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).AddEnumValue("Normal", global::s_center2.ui.IndicatorIndication.Normal);
                    ((XamlUserType)xamlType).AddEnumValue("Ok", global::s_center2.ui.IndicatorIndication.Ok);
                    ((XamlUserType)xamlType).AddEnumValue("Busy", global::s_center2.ui.IndicatorIndication.Busy);
                    ((XamlUserType)xamlType).AddEnumValue("Warning", global::s_center2.ui.IndicatorIndication.Warning);
                    ((XamlUserType)xamlType).AddEnumValue("Error", global::s_center2.ui.IndicatorIndication.Error);
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 58:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    ((XamlUserType)xamlType).Activator = Activate_58_WidgetControl;
                    ((XamlUserType)xamlType).AddMemberName("ResizeMargin");
                    ((XamlUserType)xamlType).AddMemberName("Title");
                    ((XamlUserType)xamlType).AddMemberName("X");
                    ((XamlUserType)xamlType).AddMemberName("Y");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 59:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ListViewItem"));
                    ((XamlUserType)xamlType).Activator = Activate_59_DetailListViewItem;
                    ((XamlUserType)xamlType).AddMemberName("DetailContentTemplate");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 60:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 61:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ListView"));
                    ((XamlUserType)xamlType).Activator = Activate_61_DetailListView;
                    ((XamlUserType)xamlType).AddMemberName("DetailItemTemplate");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 62:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 63:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 64:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 65:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 66:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                    ((XamlUserType)xamlType).Activator = Activate_66_ItemsRepeater;
                    ((XamlUserType)xamlType).SetContentPropertyName("Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTemplate");
                    ((XamlUserType)xamlType).AddMemberName("ItemTemplate");
                    ((XamlUserType)xamlType).AddMemberName("Layout");
                    ((XamlUserType)xamlType).AddMemberName("Background");
                    ((XamlUserType)xamlType).AddMemberName("HorizontalCacheLength");
                    ((XamlUserType)xamlType).AddMemberName("ItemsSource");
                    ((XamlUserType)xamlType).AddMemberName("ItemsSourceView");
                    ((XamlUserType)xamlType).AddMemberName("VerticalCacheLength");
                }
                break;
            case 67:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 68:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                }
                break;
            case 69:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                }
                break;
            case 70:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.VirtualizingLayout"));
                    ((XamlUserType)xamlType).Activator = Activate_70_StackLayout;
                    ((XamlUserType)xamlType).AddMemberName("Orientation");
                    ((XamlUserType)xamlType).AddMemberName("Spacing");
                }
                break;
            case 71:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Layout"));
                    ((XamlUserType)xamlType).Activator = Activate_71_VirtualizingLayout;
                }
                break;
            case 72:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 73:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 74:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 75:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 76:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 77:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                    ((XamlUserType)xamlType).Activator = Activate_77_AnimatedVisualPlayer;
                    ((XamlUserType)xamlType).SetContentPropertyName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.Source");
                    ((XamlUserType)xamlType).AddMemberName("Source");
                    ((XamlUserType)xamlType).AddMemberName("AutoPlay");
                    ((XamlUserType)xamlType).AddMemberName("Stretch");
                    ((XamlUserType)xamlType).AddMemberName("Diagnostics");
                    ((XamlUserType)xamlType).AddMemberName("Duration");
                    ((XamlUserType)xamlType).AddMemberName("FallbackContent");
                    ((XamlUserType)xamlType).AddMemberName("IsAnimatedVisualLoaded");
                    ((XamlUserType)xamlType).AddMemberName("IsPlaying");
                    ((XamlUserType)xamlType).AddMemberName("PlaybackRate");
                    ((XamlUserType)xamlType).AddMemberName("ProgressObject");
                }
                break;
            case 78:
                {
                    xamlType = new XamlUserType(this, typeName, userType, null);
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                }
                break;
            case 79:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                }
                break;
            case 80:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                }
                break;
            case 81:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 82:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 83:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 84:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 85:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 86:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 87:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 88:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 89:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Media.XamlCompositionBrushBase"));
                    ((XamlUserType)xamlType).Activator = Activate_89_RadialGradientBrush;
                    ((XamlUserType)xamlType).SetContentPropertyName("Microsoft.UI.Xaml.Media.RadialGradientBrush.GradientStops");
                    ((XamlUserType)xamlType).AddMemberName("GradientStops");
                    ((XamlUserType)xamlType).AddMemberName("Center");
                    ((XamlUserType)xamlType).AddMemberName("RadiusX");
                    ((XamlUserType)xamlType).AddMemberName("RadiusY");
                    ((XamlUserType)xamlType).AddMemberName("GradientOrigin");
                    ((XamlUserType)xamlType).AddMemberName("InterpolationSpace");
                    ((XamlUserType)xamlType).AddMemberName("MappingMode");
                    ((XamlUserType)xamlType).AddMemberName("SpreadMethod");
                }
                break;
            case 90:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 91:
                {
                    xamlType = new XamlUserType(this, typeName, userType, null);
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_91_IObservableVector;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                }
                break;
            case 92:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 93:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 94:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    ((XamlUserType)xamlType).AddEnumValue("Auto", global::Microsoft.UI.Composition.CompositionColorSpace.Auto);
                    ((XamlUserType)xamlType).AddEnumValue("Hsl", global::Microsoft.UI.Composition.CompositionColorSpace.Hsl);
                    ((XamlUserType)xamlType).AddEnumValue("Rgb", global::Microsoft.UI.Composition.CompositionColorSpace.Rgb);
                    ((XamlUserType)xamlType).AddEnumValue("HslLinear", global::Microsoft.UI.Composition.CompositionColorSpace.HslLinear);
                    ((XamlUserType)xamlType).AddEnumValue("RgbLinear", global::Microsoft.UI.Composition.CompositionColorSpace.RgbLinear);
                }
                break;
            case 95:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 96:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 97:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    ((XamlUserType)xamlType).AddMemberName("A");
                    ((XamlUserType)xamlType).AddMemberName("R");
                    ((XamlUserType)xamlType).AddMemberName("G");
                    ((XamlUserType)xamlType).AddMemberName("B");
                }
                break;
            case 98:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                }
                break;
            case 99:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).Activator = Activate_99_TextToGlyphFontSize;
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 100:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).Activator = Activate_100_NullOrEmptyToVisibilityConverter;
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 101:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).Activator = Activate_101_BooleanToVisibilityConverter;
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 102:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).Activator = Activate_102_BooleanToVisibilityReverseConverter;
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 103:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_103_AddProductPage;
                    ((XamlUserType)xamlType).AddMemberName("IsManualConnect");
                    ((XamlUserType)xamlType).AddMemberName("LocateHosts");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 104:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 105:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).DictionaryAdd = MapAdd_105_Dictionary;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                }
                break;
            case 106:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_106_BufferedTextArea;
                    ((XamlUserType)xamlType).AddMemberName("Text");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 107:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_107_AtManualControl;
                    ((XamlUserType)xamlType).AddMemberName("AtManual");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 108:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 109:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_109_AtCommandTerminal;
                    ((XamlUserType)xamlType).AddMemberName("Product");
                    ((XamlUserType)xamlType).AddMemberName("Services");
                    ((XamlUserType)xamlType).AddMemberName("DefaultSize");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 110:
                {
                    xamlType = new XamlUserType(this, typeName, userType, null);
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 111:
                {
                    xamlType = new XamlUserType(this, typeName, userType, null);
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 112:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 113:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_113_CertificateControl;
                    ((XamlUserType)xamlType).AddMemberName("Product");
                    ((XamlUserType)xamlType).AddMemberName("Services");
                    ((XamlUserType)xamlType).AddMemberName("DefaultSize");
                    ((XamlUserType)xamlType).AddMemberName("ButtonStyle");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 114:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_114_FlashControl;
                    ((XamlUserType)xamlType).AddMemberName("Device");
                    ((XamlUserType)xamlType).AddMemberName("FileDialog");
                    ((XamlUserType)xamlType).AddMemberName("FileService");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 115:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 116:
                {
                    xamlType = new XamlUserType(this, typeName, userType, null);
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 117:
                {
                    xamlType = new XamlUserType(this, typeName, userType, null);
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 118:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_118_DeviceConfigurationPage;
                    ((XamlUserType)xamlType).AddMemberName("Device");
                    ((XamlUserType)xamlType).AddMemberName("Flash");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 119:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).AddMemberName("DeviceName");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 120:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_120_DeviceInformationControl;
                    ((XamlUserType)xamlType).AddMemberName("Product");
                    ((XamlUserType)xamlType).AddMemberName("Services");
                    ((XamlUserType)xamlType).AddMemberName("DefaultSize");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 121:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_121_DevicePanelControl;
                    ((XamlUserType)xamlType).AddMemberName("Services");
                    ((XamlUserType)xamlType).AddMemberName("Manager");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 122:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("s_center2.u_connectXpress.DeviceManager"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 123:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 124:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_124_GattClientServiceControl;
                    ((XamlUserType)xamlType).AddMemberName("Service");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 125:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("s_center2.u_connectXpress.GattEntry"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 126:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 127:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_127_GattClientControl;
                    ((XamlUserType)xamlType).AddMemberName("Product");
                    ((XamlUserType)xamlType).AddMemberName("Services");
                    ((XamlUserType)xamlType).AddMemberName("DefaultSize");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 128:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_128_GattServerCharacteristicSettingsControl;
                    ((XamlUserType)xamlType).AddMemberName("Characteristic");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 129:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("s_center2.u_connectXpress.GattValue"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 130:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("s_center2.u_connectXpress.GattEntry"));
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 131:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_131_GattServerServiceControl;
                    ((XamlUserType)xamlType).AddMemberName("Service");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 132:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_132_GattServerControl;
                    ((XamlUserType)xamlType).AddMemberName("Product");
                    ((XamlUserType)xamlType).AddMemberName("Manager");
                    ((XamlUserType)xamlType).AddMemberName("Services");
                    ((XamlUserType)xamlType).AddMemberName("DefaultSize");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 133:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("s_center2.u_connectXpress.DeviceManager"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 134:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_134_GattServerDescriptorSettingsControl;
                    ((XamlUserType)xamlType).AddMemberName("Descriptor");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 135:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("s_center2.u_connectXpress.GattValue"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 136:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_136_GetAnchorsControl;
                    ((XamlUserType)xamlType).AddMemberName("Anchors");
                    ((XamlUserType)xamlType).AddMemberName("Areas");
                    ((XamlUserType)xamlType).AddMemberName("Id");
                    ((XamlUserType)xamlType).AddMemberName("Product");
                    ((XamlUserType)xamlType).AddMemberName("Services");
                    ((XamlUserType)xamlType).AddMemberName("DefaultSize");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 137:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<s_center2.u_Locate.Anchor>"));
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_137_ObservableCollection;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                }
                break;
            case 138:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).Activator = Activate_138_Collection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_138_Collection;
                }
                break;
            case 139:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).Activator = Activate_139_Anchor;
                    ((XamlUserType)xamlType).AddMemberName("area_id");
                    ((XamlUserType)xamlType).AddMemberName("anchor_id");
                    ((XamlUserType)xamlType).AddMemberName("azimuth_norm");
                    ((XamlUserType)xamlType).AddMemberName("elevation_norm");
                    ((XamlUserType)xamlType).AddMemberName("x");
                    ((XamlUserType)xamlType).AddMemberName("y");
                    ((XamlUserType)xamlType).AddMemberName("z");
                    ((XamlUserType)xamlType).AddMemberName("AreaName");
                    ((XamlUserType)xamlType).AddMemberName("IsNew");
                    ((XamlUserType)xamlType).AddMemberName("IsEdit");
                    ((XamlUserType)xamlType).AddMemberName("IsSelected");
                    ((XamlUserType)xamlType).AddMemberName("IsLocked");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 140:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<s_center2.u_Locate.Area>"));
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_140_ObservableCollection;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                }
                break;
            case 141:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).Activator = Activate_141_Collection;
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_141_Collection;
                }
                break;
            case 142:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).Activator = Activate_142_Area;
                    ((XamlUserType)xamlType).AddMemberName("area_id");
                    ((XamlUserType)xamlType).AddMemberName("name");
                    ((XamlUserType)xamlType).AddMemberName("anchors");
                    ((XamlUserType)xamlType).AddMemberName("numberOfAnchors");
                    ((XamlUserType)xamlType).AddMemberName("IsNew");
                    ((XamlUserType)xamlType).AddMemberName("IsEdit");
                    ((XamlUserType)xamlType).AddMemberName("IsSelected");
                    ((XamlUserType)xamlType).AddMemberName("IsLocked");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 143:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).CollectionAdd = VectorAdd_143_List;
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                }
                break;
            case 144:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_144_GetAreasControl;
                    ((XamlUserType)xamlType).AddMemberName("Areas");
                    ((XamlUserType)xamlType).AddMemberName("Anchors");
                    ((XamlUserType)xamlType).AddMemberName("Product");
                    ((XamlUserType)xamlType).AddMemberName("Services");
                    ((XamlUserType)xamlType).AddMemberName("DefaultSize");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 145:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).AddMemberName("Services");
                    ((XamlUserType)xamlType).AddMemberName("IsNew");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 146:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_146_ProductDescriptionControl;
                    ((XamlUserType)xamlType).AddMemberName("DescriptionHeader");
                    ((XamlUserType)xamlType).AddMemberName("DescriptionText");
                    ((XamlUserType)xamlType).AddMemberName("ProductImage");
                    ((XamlUserType)xamlType).AddMemberName("NavigationAreaHeader");
                    ((XamlUserType)xamlType).AddMemberName("Navigation1Visibility");
                    ((XamlUserType)xamlType).AddMemberName("Navigation1Header");
                    ((XamlUserType)xamlType).AddMemberName("Navigation1Text");
                    ((XamlUserType)xamlType).AddMemberName("NavigationButton1Content");
                    ((XamlUserType)xamlType).AddMemberName("Navigation2Visibility");
                    ((XamlUserType)xamlType).AddMemberName("Navigation2Header");
                    ((XamlUserType)xamlType).AddMemberName("Navigation2Text");
                    ((XamlUserType)xamlType).AddMemberName("NavigationButton2Content");
                    ((XamlUserType)xamlType).AddMemberName("Navigation3Visibility");
                    ((XamlUserType)xamlType).AddMemberName("Navigation4Visibility");
                    ((XamlUserType)xamlType).AddMemberName("Navigation5Visibility");
                    ((XamlUserType)xamlType).AddMemberName("Navigation6Visibility");
                    ((XamlUserType)xamlType).AddMemberName("NavigationButton6Content");
                    ((XamlUserType)xamlType).AddMemberName("Product");
                    ((XamlUserType)xamlType).AddMemberName("Navigation3Header");
                    ((XamlUserType)xamlType).AddMemberName("Navigation3Text");
                    ((XamlUserType)xamlType).AddMemberName("NavigationButton3Content");
                    ((XamlUserType)xamlType).AddMemberName("Navigation4Header");
                    ((XamlUserType)xamlType).AddMemberName("Navigation4Text");
                    ((XamlUserType)xamlType).AddMemberName("NavigationButton4Content");
                    ((XamlUserType)xamlType).AddMemberName("Navigation5Header");
                    ((XamlUserType)xamlType).AddMemberName("Navigation5Text");
                    ((XamlUserType)xamlType).AddMemberName("NavigationButton5Content");
                    ((XamlUserType)xamlType).AddMemberName("Navigation6Header");
                    ((XamlUserType)xamlType).AddMemberName("Navigation6Text");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 147:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_147_LocateDescriptionWidget;
                    ((XamlUserType)xamlType).AddMemberName("Product");
                    ((XamlUserType)xamlType).AddMemberName("Services");
                    ((XamlUserType)xamlType).AddMemberName("DefaultSize");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 148:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_148_LocatePanelControl;
                    ((XamlUserType)xamlType).AddMemberName("Services");
                    ((XamlUserType)xamlType).AddMemberName("Locate");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 149:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 150:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_150_StartPage;
                    ((XamlUserType)xamlType).AddMemberName("WorkSpaceStore");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 151:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 152:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_152_SettingsPage;
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 153:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Canvas"));
                    ((XamlUserType)xamlType).Activator = Activate_153_WidgetPanel;
                    ((XamlUserType)xamlType).AddMemberName("Widgets");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 154:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 155:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 156:
                {
                    xamlType = new XamlUserType(this, typeName, userType, null);
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                }
                break;
            case 157:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_157_ProductSelectionPage;
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 158:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_158_ProductSelector;
                    ((XamlUserType)xamlType).AddMemberName("ButtonStyle");
                    ((XamlUserType)xamlType).AddMemberName("SelectedProduct");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 159:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_159_TabbedPanel;
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 160:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Window"));
                    ((XamlUserType)xamlType).AddMemberName("FilePicker");
                    ((XamlUserType)xamlType).AddMemberName("FileService");
                    ((XamlUserType)xamlType).AddMemberName("WebService");
                    ((XamlUserType)xamlType).AddMemberName("Browser");
                    ((XamlUserType)xamlType).AddMemberName("ClipBoard");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 161:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;
            case 162:
                {
                    xamlType = new XamlUserType(this, typeName, userType, null);
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 163:
                {
                    xamlType = new XamlUserType(this, typeName, userType, null);
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 164:
                {
                    xamlType = new XamlUserType(this, typeName, userType, null);
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 165:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_165_MqttConnectControl;
                    ((XamlUserType)xamlType).AddMemberName("Manager");
                    ((XamlUserType)xamlType).AddMemberName("Certificates");
                    ((XamlUserType)xamlType).AddMemberName("Product");
                    ((XamlUserType)xamlType).AddMemberName("Services");
                    ((XamlUserType)xamlType).AddMemberName("DefaultSize");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 166:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("s_center2.u_connectXpress.DeviceManager"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 167:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("s_center2.u_connectXpress.DeviceManager"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 168:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_168_MqttTopicControl;
                    ((XamlUserType)xamlType).AddMemberName("Topic");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 169:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 170:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_170_MqttTopicsControl;
                    ((XamlUserType)xamlType).AddMemberName("Manager");
                    ((XamlUserType)xamlType).AddMemberName("Product");
                    ((XamlUserType)xamlType).AddMemberName("Services");
                    ((XamlUserType)xamlType).AddMemberName("DefaultSize");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 171:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_171_NewsArticle;
                    ((XamlUserType)xamlType).AddMemberName("NewsObject");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 172:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 173:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_173_ReleaseNotesControl;
                    ((XamlUserType)xamlType).AddMemberName("MarkDown");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 174:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_174_SocketControl;
                    ((XamlUserType)xamlType).AddMemberName("Product");
                    ((XamlUserType)xamlType).AddMemberName("Services");
                    ((XamlUserType)xamlType).AddMemberName("DefaultSize");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 175:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_175_UserCommandControl;
                    ((XamlUserType)xamlType).AddMemberName("Command");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 176:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 177:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_177_UserCommandsControl;
                    ((XamlUserType)xamlType).AddMemberName("Product");
                    ((XamlUserType)xamlType).AddMemberName("Services");
                    ((XamlUserType)xamlType).AddMemberName("DefaultSize");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 178:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_178_WiFiCredentialControl;
                    ((XamlUserType)xamlType).AddMemberName("Product");
                    ((XamlUserType)xamlType).AddMemberName("Services");
                    ((XamlUserType)xamlType).AddMemberName("DefaultSize");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 179:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_179_WiFiScanControl;
                    ((XamlUserType)xamlType).AddMemberName("Product");
                    ((XamlUserType)xamlType).AddMemberName("Services");
                    ((XamlUserType)xamlType).AddMemberName("DefaultSize");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 180:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_180_WiFiStationControl;
                    ((XamlUserType)xamlType).AddMemberName("Product");
                    ((XamlUserType)xamlType).AddMemberName("Services");
                    ((XamlUserType)xamlType).AddMemberName("DefaultSize");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 181:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    ((XamlUserType)xamlType).Activator = Activate_181_WorkspaceHighlight;
                    ((XamlUserType)xamlType).AddMemberName("WorkSpace");
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            case 182:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    ((XamlUserType)xamlType).SetIsReturnTypeStub();
                    ((XamlUserType)xamlType).SetIsLocalType();
                }
                break;
            }
            return xamlType;
        }
    }
}

#pragma warning restore 1591
