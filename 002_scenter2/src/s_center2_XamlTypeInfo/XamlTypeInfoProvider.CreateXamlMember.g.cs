#pragma warning disable 1591

namespace s_center2.s_center2_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::Microsoft.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            global::Microsoft.UI.Xaml.Markup.XamlMember xamlMember = null;
            switch (longMemberName)
            {
                case @"Microsoft.UI.Xaml.Controls.XamlControlsResources.UseCompactResources":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.XamlControlsResources"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "UseCompactResources", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_0_XamlControlsResources_UseCompactResources;
                    xamlMember.Setter = set_0_XamlControlsResources_UseCompactResources;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ProgressBar.IsIndeterminate":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsIndeterminate", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_1_ProgressBar_IsIndeterminate;
                    xamlMember.Setter = set_1_ProgressBar_IsIndeterminate;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ProgressBar.ShowError":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ShowError", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_2_ProgressBar_ShowError;
                    xamlMember.Setter = set_2_ProgressBar_ShowError;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ProgressBar.ShowPaused":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ShowPaused", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_3_ProgressBar_ShowPaused;
                    xamlMember.Setter = set_3_ProgressBar_ShowPaused;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ProgressBar.TemplateSettings":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings");
                    xamlMember.Getter = get_4_ProgressBar_TemplateSettings;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ProgressRing.IsActive":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsActive", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_5_ProgressRing_IsActive;
                    xamlMember.Setter = set_5_ProgressRing_IsActive;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ProgressRing.IsIndeterminate":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsIndeterminate", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_6_ProgressRing_IsIndeterminate;
                    xamlMember.Setter = set_6_ProgressRing_IsIndeterminate;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ProgressRing.Maximum":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Maximum", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_7_ProgressRing_Maximum;
                    xamlMember.Setter = set_7_ProgressRing_Maximum;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ProgressRing.Minimum":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Minimum", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_8_ProgressRing_Minimum;
                    xamlMember.Setter = set_8_ProgressRing_Minimum;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ProgressRing.TemplateSettings":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings");
                    xamlMember.Getter = get_9_ProgressRing_TemplateSettings;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ProgressRing.Value":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Value", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_10_ProgressRing_Value;
                    xamlMember.Setter = set_10_ProgressRing_Value;
                    break;
                case @"Microsoft.UI.Xaml.Controls.Expander.IsExpanded":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Expander"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsExpanded", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_11_Expander_IsExpanded;
                    xamlMember.Setter = set_11_Expander_IsExpanded;
                    break;
                case @"Microsoft.UI.Xaml.Controls.Expander.ExpandDirection":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Expander"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ExpandDirection", "Microsoft.UI.Xaml.Controls.ExpandDirection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_12_Expander_ExpandDirection;
                    xamlMember.Setter = set_12_Expander_ExpandDirection;
                    break;
                case @"Microsoft.UI.Xaml.Controls.Expander.Header":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Expander"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_13_Expander_Header;
                    xamlMember.Setter = set_13_Expander_Header;
                    break;
                case @"Microsoft.UI.Xaml.Controls.Expander.HeaderTemplate":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Expander"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_14_Expander_HeaderTemplate;
                    xamlMember.Setter = set_14_Expander_HeaderTemplate;
                    break;
                case @"Microsoft.UI.Xaml.Controls.Expander.HeaderTemplateSelector":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Expander"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HeaderTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_15_Expander_HeaderTemplateSelector;
                    xamlMember.Setter = set_15_Expander_HeaderTemplateSelector;
                    break;
                case @"Microsoft.UI.Xaml.Controls.Expander.TemplateSettings":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Expander"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.ExpanderTemplateSettings");
                    xamlMember.Getter = get_16_Expander_TemplateSettings;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.PaneDisplayMode":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PaneDisplayMode", "Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_17_NavigationView_PaneDisplayMode;
                    xamlMember.Setter = set_17_NavigationView_PaneDisplayMode;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.AlwaysShowHeader":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AlwaysShowHeader", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_18_NavigationView_AlwaysShowHeader;
                    xamlMember.Setter = set_18_NavigationView_AlwaysShowHeader;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.AutoSuggestBox":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AutoSuggestBox", "Microsoft.UI.Xaml.Controls.AutoSuggestBox");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_19_NavigationView_AutoSuggestBox;
                    xamlMember.Setter = set_19_NavigationView_AutoSuggestBox;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.CompactModeThresholdWidth":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CompactModeThresholdWidth", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_20_NavigationView_CompactModeThresholdWidth;
                    xamlMember.Setter = set_20_NavigationView_CompactModeThresholdWidth;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.CompactPaneLength":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CompactPaneLength", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_21_NavigationView_CompactPaneLength;
                    xamlMember.Setter = set_21_NavigationView_CompactPaneLength;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.ContentOverlay":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ContentOverlay", "Microsoft.UI.Xaml.UIElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_22_NavigationView_ContentOverlay;
                    xamlMember.Setter = set_22_NavigationView_ContentOverlay;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.DisplayMode":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DisplayMode", "Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_23_NavigationView_DisplayMode;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.ExpandedModeThresholdWidth":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ExpandedModeThresholdWidth", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_24_NavigationView_ExpandedModeThresholdWidth;
                    xamlMember.Setter = set_24_NavigationView_ExpandedModeThresholdWidth;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.FooterMenuItems":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FooterMenuItems", "System.Collections.Generic.IList`1<Object>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_25_NavigationView_FooterMenuItems;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.FooterMenuItemsSource":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FooterMenuItemsSource", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_26_NavigationView_FooterMenuItemsSource;
                    xamlMember.Setter = set_26_NavigationView_FooterMenuItemsSource;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.Header":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_27_NavigationView_Header;
                    xamlMember.Setter = set_27_NavigationView_Header;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.HeaderTemplate":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_28_NavigationView_HeaderTemplate;
                    xamlMember.Setter = set_28_NavigationView_HeaderTemplate;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.IsBackButtonVisible":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsBackButtonVisible", "Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_29_NavigationView_IsBackButtonVisible;
                    xamlMember.Setter = set_29_NavigationView_IsBackButtonVisible;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.IsBackEnabled":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsBackEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_30_NavigationView_IsBackEnabled;
                    xamlMember.Setter = set_30_NavigationView_IsBackEnabled;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.IsPaneOpen":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsPaneOpen", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_31_NavigationView_IsPaneOpen;
                    xamlMember.Setter = set_31_NavigationView_IsPaneOpen;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.IsPaneToggleButtonVisible":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsPaneToggleButtonVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_32_NavigationView_IsPaneToggleButtonVisible;
                    xamlMember.Setter = set_32_NavigationView_IsPaneToggleButtonVisible;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.IsPaneVisible":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsPaneVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_33_NavigationView_IsPaneVisible;
                    xamlMember.Setter = set_33_NavigationView_IsPaneVisible;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.IsSettingsVisible":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsSettingsVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_34_NavigationView_IsSettingsVisible;
                    xamlMember.Setter = set_34_NavigationView_IsSettingsVisible;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.IsTitleBarAutoPaddingEnabled":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsTitleBarAutoPaddingEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_35_NavigationView_IsTitleBarAutoPaddingEnabled;
                    xamlMember.Setter = set_35_NavigationView_IsTitleBarAutoPaddingEnabled;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.MenuItemContainerStyle":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItemContainerStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_36_NavigationView_MenuItemContainerStyle;
                    xamlMember.Setter = set_36_NavigationView_MenuItemContainerStyle;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.MenuItemContainerStyleSelector":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItemContainerStyleSelector", "Microsoft.UI.Xaml.Controls.StyleSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_37_NavigationView_MenuItemContainerStyleSelector;
                    xamlMember.Setter = set_37_NavigationView_MenuItemContainerStyleSelector;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.MenuItemTemplate":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_38_NavigationView_MenuItemTemplate;
                    xamlMember.Setter = set_38_NavigationView_MenuItemTemplate;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.MenuItemTemplateSelector":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_39_NavigationView_MenuItemTemplateSelector;
                    xamlMember.Setter = set_39_NavigationView_MenuItemTemplateSelector;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.MenuItems":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItems", "System.Collections.Generic.IList`1<Object>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_40_NavigationView_MenuItems;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.MenuItemsSource":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItemsSource", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_41_NavigationView_MenuItemsSource;
                    xamlMember.Setter = set_41_NavigationView_MenuItemsSource;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.OpenPaneLength":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "OpenPaneLength", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_42_NavigationView_OpenPaneLength;
                    xamlMember.Setter = set_42_NavigationView_OpenPaneLength;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.OverflowLabelMode":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "OverflowLabelMode", "Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_43_NavigationView_OverflowLabelMode;
                    xamlMember.Setter = set_43_NavigationView_OverflowLabelMode;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.PaneCustomContent":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PaneCustomContent", "Microsoft.UI.Xaml.UIElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_44_NavigationView_PaneCustomContent;
                    xamlMember.Setter = set_44_NavigationView_PaneCustomContent;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.PaneFooter":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PaneFooter", "Microsoft.UI.Xaml.UIElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_45_NavigationView_PaneFooter;
                    xamlMember.Setter = set_45_NavigationView_PaneFooter;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.PaneHeader":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PaneHeader", "Microsoft.UI.Xaml.UIElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_46_NavigationView_PaneHeader;
                    xamlMember.Setter = set_46_NavigationView_PaneHeader;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.PaneTitle":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PaneTitle", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_47_NavigationView_PaneTitle;
                    xamlMember.Setter = set_47_NavigationView_PaneTitle;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.PaneToggleButtonStyle":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PaneToggleButtonStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_48_NavigationView_PaneToggleButtonStyle;
                    xamlMember.Setter = set_48_NavigationView_PaneToggleButtonStyle;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.SelectedItem":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SelectedItem", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_49_NavigationView_SelectedItem;
                    xamlMember.Setter = set_49_NavigationView_SelectedItem;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.SelectionFollowsFocus":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SelectionFollowsFocus", "Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_50_NavigationView_SelectionFollowsFocus;
                    xamlMember.Setter = set_50_NavigationView_SelectionFollowsFocus;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.SettingsItem":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SettingsItem", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_51_NavigationView_SettingsItem;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.ShoulderNavigationEnabled":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ShoulderNavigationEnabled", "Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_52_NavigationView_ShoulderNavigationEnabled;
                    xamlMember.Setter = set_52_NavigationView_ShoulderNavigationEnabled;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationView.TemplateSettings":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_53_NavigationView_TemplateSettings;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationViewItem.CompactPaneLength":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CompactPaneLength", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_54_NavigationViewItem_CompactPaneLength;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationViewItem.HasUnrealizedChildren":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HasUnrealizedChildren", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_55_NavigationViewItem_HasUnrealizedChildren;
                    xamlMember.Setter = set_55_NavigationViewItem_HasUnrealizedChildren;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationViewItem.Icon":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Icon", "Microsoft.UI.Xaml.Controls.IconElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_56_NavigationViewItem_Icon;
                    xamlMember.Setter = set_56_NavigationViewItem_Icon;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationViewItem.IsChildSelected":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsChildSelected", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_57_NavigationViewItem_IsChildSelected;
                    xamlMember.Setter = set_57_NavigationViewItem_IsChildSelected;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationViewItem.IsExpanded":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsExpanded", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_58_NavigationViewItem_IsExpanded;
                    xamlMember.Setter = set_58_NavigationViewItem_IsExpanded;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationViewItem.MenuItems":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItems", "System.Collections.Generic.IList`1<Object>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_59_NavigationViewItem_MenuItems;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationViewItem.MenuItemsSource":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MenuItemsSource", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_60_NavigationViewItem_MenuItemsSource;
                    xamlMember.Setter = set_60_NavigationViewItem_MenuItemsSource;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationViewItem.SelectsOnInvoked":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SelectsOnInvoked", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_61_NavigationViewItem_SelectsOnInvoked;
                    xamlMember.Setter = set_61_NavigationViewItem_SelectsOnInvoked;
                    break;
                case @"Microsoft.UI.Xaml.Controls.NavigationViewItemBase.IsSelected":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItemBase"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsSelected", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_62_NavigationViewItemBase_IsSelected;
                    xamlMember.Setter = set_62_NavigationViewItemBase_IsSelected;
                    break;
                case @"Microsoft.UI.Xaml.Controls.Primitives.NavigationViewItemPresenter.Icon":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.NavigationViewItemPresenter"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Icon", "Microsoft.UI.Xaml.Controls.IconElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_63_NavigationViewItemPresenter_Icon;
                    xamlMember.Setter = set_63_NavigationViewItemPresenter_Icon;
                    break;
                case @"Microsoft.UI.Xaml.Controls.Primitives.NavigationViewItemPresenter.TemplateSettings":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.NavigationViewItemPresenter"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TemplateSettings", "Microsoft.UI.Xaml.Controls.Primitives.NavigationViewItemPresenterTemplateSettings");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_64_NavigationViewItemPresenter_TemplateSettings;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header1FontSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header1FontSize", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_65_MarkdownTextBlock_Header1FontSize;
                    xamlMember.Setter = set_65_MarkdownTextBlock_Header1FontSize;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header1Foreground":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header1Foreground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_66_MarkdownTextBlock_Header1Foreground;
                    xamlMember.Setter = set_66_MarkdownTextBlock_Header1Foreground;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header1FontWeight":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header1FontWeight", "Windows.UI.Text.FontWeight");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_67_MarkdownTextBlock_Header1FontWeight;
                    xamlMember.Setter = set_67_MarkdownTextBlock_Header1FontWeight;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header1Margin":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header1Margin", "Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_68_MarkdownTextBlock_Header1Margin;
                    xamlMember.Setter = set_68_MarkdownTextBlock_Header1Margin;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header2FontSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header2FontSize", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_69_MarkdownTextBlock_Header2FontSize;
                    xamlMember.Setter = set_69_MarkdownTextBlock_Header2FontSize;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header2Foreground":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header2Foreground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_70_MarkdownTextBlock_Header2Foreground;
                    xamlMember.Setter = set_70_MarkdownTextBlock_Header2Foreground;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header2FontWeight":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header2FontWeight", "Windows.UI.Text.FontWeight");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_71_MarkdownTextBlock_Header2FontWeight;
                    xamlMember.Setter = set_71_MarkdownTextBlock_Header2FontWeight;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header2Margin":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header2Margin", "Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_72_MarkdownTextBlock_Header2Margin;
                    xamlMember.Setter = set_72_MarkdownTextBlock_Header2Margin;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header3FontSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header3FontSize", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_73_MarkdownTextBlock_Header3FontSize;
                    xamlMember.Setter = set_73_MarkdownTextBlock_Header3FontSize;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header3Foreground":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header3Foreground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_74_MarkdownTextBlock_Header3Foreground;
                    xamlMember.Setter = set_74_MarkdownTextBlock_Header3Foreground;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header3FontWeight":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header3FontWeight", "Windows.UI.Text.FontWeight");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_75_MarkdownTextBlock_Header3FontWeight;
                    xamlMember.Setter = set_75_MarkdownTextBlock_Header3FontWeight;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header3Margin":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header3Margin", "Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_76_MarkdownTextBlock_Header3Margin;
                    xamlMember.Setter = set_76_MarkdownTextBlock_Header3Margin;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header4FontSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header4FontSize", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_77_MarkdownTextBlock_Header4FontSize;
                    xamlMember.Setter = set_77_MarkdownTextBlock_Header4FontSize;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header4Foreground":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header4Foreground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_78_MarkdownTextBlock_Header4Foreground;
                    xamlMember.Setter = set_78_MarkdownTextBlock_Header4Foreground;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header4FontWeight":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header4FontWeight", "Windows.UI.Text.FontWeight");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_79_MarkdownTextBlock_Header4FontWeight;
                    xamlMember.Setter = set_79_MarkdownTextBlock_Header4FontWeight;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header4Margin":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header4Margin", "Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_80_MarkdownTextBlock_Header4Margin;
                    xamlMember.Setter = set_80_MarkdownTextBlock_Header4Margin;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header5FontSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header5FontSize", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_81_MarkdownTextBlock_Header5FontSize;
                    xamlMember.Setter = set_81_MarkdownTextBlock_Header5FontSize;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header5Foreground":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header5Foreground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_82_MarkdownTextBlock_Header5Foreground;
                    xamlMember.Setter = set_82_MarkdownTextBlock_Header5Foreground;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header5FontWeight":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header5FontWeight", "Windows.UI.Text.FontWeight");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_83_MarkdownTextBlock_Header5FontWeight;
                    xamlMember.Setter = set_83_MarkdownTextBlock_Header5FontWeight;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header5Margin":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header5Margin", "Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_84_MarkdownTextBlock_Header5Margin;
                    xamlMember.Setter = set_84_MarkdownTextBlock_Header5Margin;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header6FontSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header6FontSize", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_85_MarkdownTextBlock_Header6FontSize;
                    xamlMember.Setter = set_85_MarkdownTextBlock_Header6FontSize;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header6Foreground":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header6Foreground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_86_MarkdownTextBlock_Header6Foreground;
                    xamlMember.Setter = set_86_MarkdownTextBlock_Header6Foreground;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header6FontWeight":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header6FontWeight", "Windows.UI.Text.FontWeight");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_87_MarkdownTextBlock_Header6FontWeight;
                    xamlMember.Setter = set_87_MarkdownTextBlock_Header6FontWeight;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Header6Margin":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Header6Margin", "Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_88_MarkdownTextBlock_Header6Margin;
                    xamlMember.Setter = set_88_MarkdownTextBlock_Header6Margin;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.CodeBackground":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CodeBackground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_89_MarkdownTextBlock_CodeBackground;
                    xamlMember.Setter = set_89_MarkdownTextBlock_CodeBackground;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.CodeBorderBrush":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CodeBorderBrush", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_90_MarkdownTextBlock_CodeBorderBrush;
                    xamlMember.Setter = set_90_MarkdownTextBlock_CodeBorderBrush;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.CodeBorderThickness":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CodeBorderThickness", "Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_91_MarkdownTextBlock_CodeBorderThickness;
                    xamlMember.Setter = set_91_MarkdownTextBlock_CodeBorderThickness;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.CodeForeground":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CodeForeground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_92_MarkdownTextBlock_CodeForeground;
                    xamlMember.Setter = set_92_MarkdownTextBlock_CodeForeground;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.CodeMargin":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CodeMargin", "Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_93_MarkdownTextBlock_CodeMargin;
                    xamlMember.Setter = set_93_MarkdownTextBlock_CodeMargin;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.CodePadding":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CodePadding", "Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_94_MarkdownTextBlock_CodePadding;
                    xamlMember.Setter = set_94_MarkdownTextBlock_CodePadding;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.InlineCodeBackground":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "InlineCodeBackground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_95_MarkdownTextBlock_InlineCodeBackground;
                    xamlMember.Setter = set_95_MarkdownTextBlock_InlineCodeBackground;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.InlineCodeBorderBrush":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "InlineCodeBorderBrush", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_96_MarkdownTextBlock_InlineCodeBorderBrush;
                    xamlMember.Setter = set_96_MarkdownTextBlock_InlineCodeBorderBrush;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.InlineCodeBorderThickness":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "InlineCodeBorderThickness", "Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_97_MarkdownTextBlock_InlineCodeBorderThickness;
                    xamlMember.Setter = set_97_MarkdownTextBlock_InlineCodeBorderThickness;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.InlineCodeForeground":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "InlineCodeForeground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_98_MarkdownTextBlock_InlineCodeForeground;
                    xamlMember.Setter = set_98_MarkdownTextBlock_InlineCodeForeground;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.InlineCodeMargin":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "InlineCodeMargin", "Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_99_MarkdownTextBlock_InlineCodeMargin;
                    xamlMember.Setter = set_99_MarkdownTextBlock_InlineCodeMargin;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.InlineCodePadding":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "InlineCodePadding", "Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_100_MarkdownTextBlock_InlineCodePadding;
                    xamlMember.Setter = set_100_MarkdownTextBlock_InlineCodePadding;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.QuoteBackground":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "QuoteBackground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_101_MarkdownTextBlock_QuoteBackground;
                    xamlMember.Setter = set_101_MarkdownTextBlock_QuoteBackground;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.QuoteBorderBrush":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "QuoteBorderBrush", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_102_MarkdownTextBlock_QuoteBorderBrush;
                    xamlMember.Setter = set_102_MarkdownTextBlock_QuoteBorderBrush;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.QuoteBorderThickness":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "QuoteBorderThickness", "Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_103_MarkdownTextBlock_QuoteBorderThickness;
                    xamlMember.Setter = set_103_MarkdownTextBlock_QuoteBorderThickness;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.QuoteForeground":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "QuoteForeground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_104_MarkdownTextBlock_QuoteForeground;
                    xamlMember.Setter = set_104_MarkdownTextBlock_QuoteForeground;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.QuoteMargin":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "QuoteMargin", "Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_105_MarkdownTextBlock_QuoteMargin;
                    xamlMember.Setter = set_105_MarkdownTextBlock_QuoteMargin;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.QuotePadding":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "QuotePadding", "Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_106_MarkdownTextBlock_QuotePadding;
                    xamlMember.Setter = set_106_MarkdownTextBlock_QuotePadding;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.LinkForeground":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LinkForeground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_107_MarkdownTextBlock_LinkForeground;
                    xamlMember.Setter = set_107_MarkdownTextBlock_LinkForeground;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.ListMargin":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ListMargin", "Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_108_MarkdownTextBlock_ListMargin;
                    xamlMember.Setter = set_108_MarkdownTextBlock_ListMargin;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.ParagraphMargin":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ParagraphMargin", "Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_109_MarkdownTextBlock_ParagraphMargin;
                    xamlMember.Setter = set_109_MarkdownTextBlock_ParagraphMargin;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.TableBorderBrush":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TableBorderBrush", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_110_MarkdownTextBlock_TableBorderBrush;
                    xamlMember.Setter = set_110_MarkdownTextBlock_TableBorderBrush;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.TableBorderThickness":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TableBorderThickness", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_111_MarkdownTextBlock_TableBorderThickness;
                    xamlMember.Setter = set_111_MarkdownTextBlock_TableBorderThickness;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.TableCellPadding":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TableCellPadding", "Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_112_MarkdownTextBlock_TableCellPadding;
                    xamlMember.Setter = set_112_MarkdownTextBlock_TableCellPadding;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.TableMargin":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TableMargin", "Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_113_MarkdownTextBlock_TableMargin;
                    xamlMember.Setter = set_113_MarkdownTextBlock_TableMargin;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.HorizontalRuleBrush":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HorizontalRuleBrush", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_114_MarkdownTextBlock_HorizontalRuleBrush;
                    xamlMember.Setter = set_114_MarkdownTextBlock_HorizontalRuleBrush;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.HorizontalRuleThickness":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HorizontalRuleThickness", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_115_MarkdownTextBlock_HorizontalRuleThickness;
                    xamlMember.Setter = set_115_MarkdownTextBlock_HorizontalRuleThickness;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.HorizontalRuleMargin":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HorizontalRuleMargin", "Microsoft.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_116_MarkdownTextBlock_HorizontalRuleMargin;
                    xamlMember.Setter = set_116_MarkdownTextBlock_HorizontalRuleMargin;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.YamlBorderBrush":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "YamlBorderBrush", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_117_MarkdownTextBlock_YamlBorderBrush;
                    xamlMember.Setter = set_117_MarkdownTextBlock_YamlBorderBrush;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.YamlBorderThickness":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "YamlBorderThickness", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_118_MarkdownTextBlock_YamlBorderThickness;
                    xamlMember.Setter = set_118_MarkdownTextBlock_YamlBorderThickness;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.ImageMaxWidth":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ImageMaxWidth", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_119_MarkdownTextBlock_ImageMaxWidth;
                    xamlMember.Setter = set_119_MarkdownTextBlock_ImageMaxWidth;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.ImageMaxHeight":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ImageMaxHeight", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_120_MarkdownTextBlock_ImageMaxHeight;
                    xamlMember.Setter = set_120_MarkdownTextBlock_ImageMaxHeight;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.ImageStretch":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ImageStretch", "Microsoft.UI.Xaml.Media.Stretch");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_121_MarkdownTextBlock_ImageStretch;
                    xamlMember.Setter = set_121_MarkdownTextBlock_ImageStretch;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.ListGutterWidth":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ListGutterWidth", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_122_MarkdownTextBlock_ListGutterWidth;
                    xamlMember.Setter = set_122_MarkdownTextBlock_ListGutterWidth;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.ListBulletSpacing":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ListBulletSpacing", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_123_MarkdownTextBlock_ListBulletSpacing;
                    xamlMember.Setter = set_123_MarkdownTextBlock_ListBulletSpacing;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.ParagraphLineHeight":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ParagraphLineHeight", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_124_MarkdownTextBlock_ParagraphLineHeight;
                    xamlMember.Setter = set_124_MarkdownTextBlock_ParagraphLineHeight;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.TextWrapping":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "TextWrapping", "Microsoft.UI.Xaml.TextWrapping");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_125_MarkdownTextBlock_TextWrapping;
                    xamlMember.Setter = set_125_MarkdownTextBlock_TextWrapping;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.Text":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Text", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_126_MarkdownTextBlock_Text;
                    xamlMember.Setter = set_126_MarkdownTextBlock_Text;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.UseSyntaxHighlighting":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "UseSyntaxHighlighting", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_127_MarkdownTextBlock_UseSyntaxHighlighting;
                    xamlMember.Setter = set_127_MarkdownTextBlock_UseSyntaxHighlighting;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.WrapCodeBlock":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "WrapCodeBlock", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_128_MarkdownTextBlock_WrapCodeBlock;
                    xamlMember.Setter = set_128_MarkdownTextBlock_WrapCodeBlock;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.CodeStyling":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CodeStyling", "ColorCode.Styling.StyleDictionary");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_129_MarkdownTextBlock_CodeStyling;
                    xamlMember.Setter = set_129_MarkdownTextBlock_CodeStyling;
                    break;
                case @"ColorCode.Styling.Style.Background":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("ColorCode.Styling.Style"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Background", "String");
                    xamlMember.Getter = get_130_Style_Background;
                    xamlMember.Setter = set_130_Style_Background;
                    break;
                case @"ColorCode.Styling.Style.Foreground":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("ColorCode.Styling.Style"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Foreground", "String");
                    xamlMember.Getter = get_131_Style_Foreground;
                    xamlMember.Setter = set_131_Style_Foreground;
                    break;
                case @"ColorCode.Styling.Style.ScopeName":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("ColorCode.Styling.Style"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ScopeName", "String");
                    xamlMember.Getter = get_132_Style_ScopeName;
                    xamlMember.Setter = set_132_Style_ScopeName;
                    break;
                case @"ColorCode.Styling.Style.ReferenceName":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("ColorCode.Styling.Style"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ReferenceName", "String");
                    xamlMember.Getter = get_133_Style_ReferenceName;
                    xamlMember.Setter = set_133_Style_ReferenceName;
                    break;
                case @"ColorCode.Styling.Style.Italic":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("ColorCode.Styling.Style"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Italic", "Boolean");
                    xamlMember.Getter = get_134_Style_Italic;
                    xamlMember.Setter = set_134_Style_Italic;
                    break;
                case @"ColorCode.Styling.Style.Bold":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("ColorCode.Styling.Style"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Bold", "Boolean");
                    xamlMember.Getter = get_135_Style_Bold;
                    xamlMember.Setter = set_135_Style_Bold;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.IsTextSelectionEnabled":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsTextSelectionEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_136_MarkdownTextBlock_IsTextSelectionEnabled;
                    xamlMember.Setter = set_136_MarkdownTextBlock_IsTextSelectionEnabled;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.CodeFontFamily":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CodeFontFamily", "Microsoft.UI.Xaml.Media.FontFamily");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_137_MarkdownTextBlock_CodeFontFamily;
                    xamlMember.Setter = set_137_MarkdownTextBlock_CodeFontFamily;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.InlineCodeFontFamily":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "InlineCodeFontFamily", "Microsoft.UI.Xaml.Media.FontFamily");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_138_MarkdownTextBlock_InlineCodeFontFamily;
                    xamlMember.Setter = set_138_MarkdownTextBlock_InlineCodeFontFamily;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.EmojiFontFamily":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "EmojiFontFamily", "Microsoft.UI.Xaml.Media.FontFamily");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_139_MarkdownTextBlock_EmojiFontFamily;
                    xamlMember.Setter = set_139_MarkdownTextBlock_EmojiFontFamily;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.UriPrefix":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "UriPrefix", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_140_MarkdownTextBlock_UriPrefix;
                    xamlMember.Setter = set_140_MarkdownTextBlock_UriPrefix;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock.SchemeList":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.MarkdownTextBlock"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SchemeList", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_141_MarkdownTextBlock_SchemeList;
                    xamlMember.Setter = set_141_MarkdownTextBlock_SchemeList;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.GridSplitter.GripperForeground":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.GridSplitter"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "GripperForeground", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_142_GridSplitter_GripperForeground;
                    xamlMember.Setter = set_142_GridSplitter_GripperForeground;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.GridSplitter.Element":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.GridSplitter"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Element", "Microsoft.UI.Xaml.UIElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_143_GridSplitter_Element;
                    xamlMember.Setter = set_143_GridSplitter_Element;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.GridSplitter.ResizeDirection":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.GridSplitter"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ResizeDirection", "CommunityToolkit.WinUI.UI.Controls.GridSplitter.GridResizeDirection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_144_GridSplitter_ResizeDirection;
                    xamlMember.Setter = set_144_GridSplitter_ResizeDirection;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.GridSplitter.ResizeBehavior":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.GridSplitter"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ResizeBehavior", "CommunityToolkit.WinUI.UI.Controls.GridSplitter.GridResizeBehavior");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_145_GridSplitter_ResizeBehavior;
                    xamlMember.Setter = set_145_GridSplitter_ResizeBehavior;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.GridSplitter.ParentLevel":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.GridSplitter"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ParentLevel", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_146_GridSplitter_ParentLevel;
                    xamlMember.Setter = set_146_GridSplitter_ParentLevel;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.GridSplitter.GripperCursor":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.GridSplitter"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "GripperCursor", "CommunityToolkit.WinUI.UI.Controls.GridSplitter.GripperCursorType");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_147_GridSplitter_GripperCursor;
                    xamlMember.Setter = set_147_GridSplitter_GripperCursor;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.GridSplitter.GripperCustomCursorResource":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.GridSplitter"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "GripperCustomCursorResource", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_148_GridSplitter_GripperCustomCursorResource;
                    xamlMember.Setter = set_148_GridSplitter_GripperCustomCursorResource;
                    break;
                case @"CommunityToolkit.WinUI.UI.Controls.GridSplitter.CursorBehavior":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("CommunityToolkit.WinUI.UI.Controls.GridSplitter"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "CursorBehavior", "CommunityToolkit.WinUI.UI.Controls.GridSplitter.SplitterCursorBehavior");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_149_GridSplitter_CursorBehavior;
                    xamlMember.Setter = set_149_GridSplitter_CursorBehavior;
                    break;
                case @"s_center2.ui.Indicator.Text":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.Indicator"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Text", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_150_Indicator_Text;
                    xamlMember.Setter = set_150_Indicator_Text;
                    break;
                case @"s_center2.ui.Indicator.Indication":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.Indicator"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Indication", "s_center2.ui.IndicatorIndication");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_151_Indicator_Indication;
                    xamlMember.Setter = set_151_Indicator_Indication;
                    break;
                case @"s_center2.ui.WidgetControl.ResizeMargin":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.WidgetControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ResizeMargin", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_152_WidgetControl_ResizeMargin;
                    xamlMember.Setter = set_152_WidgetControl_ResizeMargin;
                    break;
                case @"s_center2.ui.WidgetControl.Title":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.WidgetControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Title", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_153_WidgetControl_Title;
                    xamlMember.Setter = set_153_WidgetControl_Title;
                    break;
                case @"s_center2.ui.WidgetControl.X":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.WidgetControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "X", "Double");
                    xamlMember.Getter = get_154_WidgetControl_X;
                    xamlMember.Setter = set_154_WidgetControl_X;
                    break;
                case @"s_center2.ui.WidgetControl.Y":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.WidgetControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Y", "Double");
                    xamlMember.Getter = get_155_WidgetControl_Y;
                    xamlMember.Setter = set_155_WidgetControl_Y;
                    break;
                case @"s_center2.ui.DetailListViewItem.DetailContentTemplate":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.DetailListViewItem"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DetailContentTemplate", "Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_156_DetailListViewItem_DetailContentTemplate;
                    xamlMember.Setter = set_156_DetailListViewItem_DetailContentTemplate;
                    break;
                case @"s_center2.ui.DetailListView.DetailItemTemplate":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.DetailListView"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DetailItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_157_DetailListView_DetailItemTemplate;
                    xamlMember.Setter = set_157_DetailListView_DetailItemTemplate;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTemplate":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ItemTemplate", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_158_ItemsRepeater_ItemTemplate;
                    xamlMember.Setter = set_158_ItemsRepeater_ItemTemplate;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ItemsRepeater.Layout":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Layout", "Microsoft.UI.Xaml.Controls.Layout");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_159_ItemsRepeater_Layout;
                    xamlMember.Setter = set_159_ItemsRepeater_Layout;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ItemsRepeater.Background":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Background", "Microsoft.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_160_ItemsRepeater_Background;
                    xamlMember.Setter = set_160_ItemsRepeater_Background;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ItemsRepeater.HorizontalCacheLength":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "HorizontalCacheLength", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_161_ItemsRepeater_HorizontalCacheLength;
                    xamlMember.Setter = set_161_ItemsRepeater_HorizontalCacheLength;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSource":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ItemsSource", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_162_ItemsRepeater_ItemsSource;
                    xamlMember.Setter = set_162_ItemsRepeater_ItemsSource;
                    break;
                case @"Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSourceView":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ItemsSourceView", "Microsoft.UI.Xaml.Controls.ItemsSourceView");
                    xamlMember.Getter = get_163_ItemsRepeater_ItemsSourceView;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.ItemsRepeater.VerticalCacheLength":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ItemsRepeater"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "VerticalCacheLength", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_164_ItemsRepeater_VerticalCacheLength;
                    xamlMember.Setter = set_164_ItemsRepeater_VerticalCacheLength;
                    break;
                case @"Microsoft.UI.Xaml.Controls.StackLayout.Orientation":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.StackLayout"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Orientation", "Microsoft.UI.Xaml.Controls.Orientation");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_165_StackLayout_Orientation;
                    xamlMember.Setter = set_165_StackLayout_Orientation;
                    break;
                case @"Microsoft.UI.Xaml.Controls.StackLayout.Spacing":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.StackLayout"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Spacing", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_166_StackLayout_Spacing;
                    xamlMember.Setter = set_166_StackLayout_Spacing;
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.Source":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Source", "Microsoft.UI.Xaml.Controls.IAnimatedVisualSource");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_167_AnimatedVisualPlayer_Source;
                    xamlMember.Setter = set_167_AnimatedVisualPlayer_Source;
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.AutoPlay":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AutoPlay", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_168_AnimatedVisualPlayer_AutoPlay;
                    xamlMember.Setter = set_168_AnimatedVisualPlayer_AutoPlay;
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.Stretch":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Stretch", "Microsoft.UI.Xaml.Media.Stretch");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_169_AnimatedVisualPlayer_Stretch;
                    xamlMember.Setter = set_169_AnimatedVisualPlayer_Stretch;
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.Diagnostics":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Diagnostics", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_170_AnimatedVisualPlayer_Diagnostics;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.Duration":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Duration", "TimeSpan");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_171_AnimatedVisualPlayer_Duration;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.FallbackContent":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FallbackContent", "Microsoft.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_172_AnimatedVisualPlayer_FallbackContent;
                    xamlMember.Setter = set_172_AnimatedVisualPlayer_FallbackContent;
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.IsAnimatedVisualLoaded":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsAnimatedVisualLoaded", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_173_AnimatedVisualPlayer_IsAnimatedVisualLoaded;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.IsPlaying":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsPlaying", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_174_AnimatedVisualPlayer_IsPlaying;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.PlaybackRate":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "PlaybackRate", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_175_AnimatedVisualPlayer_PlaybackRate;
                    xamlMember.Setter = set_175_AnimatedVisualPlayer_PlaybackRate;
                    break;
                case @"Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.ProgressObject":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ProgressObject", "Microsoft.UI.Composition.CompositionObject");
                    xamlMember.Getter = get_176_AnimatedVisualPlayer_ProgressObject;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Media.RadialGradientBrush.GradientStops":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Media.RadialGradientBrush"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "GradientStops", "Windows.Foundation.Collections.IObservableVector`1<Microsoft.UI.Xaml.Media.GradientStop>");
                    xamlMember.Getter = get_177_RadialGradientBrush_GradientStops;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"Microsoft.UI.Xaml.Media.RadialGradientBrush.Center":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Media.RadialGradientBrush"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Center", "Windows.Foundation.Point");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_178_RadialGradientBrush_Center;
                    xamlMember.Setter = set_178_RadialGradientBrush_Center;
                    break;
                case @"Microsoft.UI.Xaml.Media.RadialGradientBrush.RadiusX":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Media.RadialGradientBrush"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "RadiusX", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_179_RadialGradientBrush_RadiusX;
                    xamlMember.Setter = set_179_RadialGradientBrush_RadiusX;
                    break;
                case @"Microsoft.UI.Xaml.Media.RadialGradientBrush.RadiusY":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Media.RadialGradientBrush"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "RadiusY", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_180_RadialGradientBrush_RadiusY;
                    xamlMember.Setter = set_180_RadialGradientBrush_RadiusY;
                    break;
                case @"Microsoft.UI.Xaml.Media.RadialGradientBrush.GradientOrigin":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Media.RadialGradientBrush"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "GradientOrigin", "Windows.Foundation.Point");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_181_RadialGradientBrush_GradientOrigin;
                    xamlMember.Setter = set_181_RadialGradientBrush_GradientOrigin;
                    break;
                case @"Microsoft.UI.Xaml.Media.RadialGradientBrush.InterpolationSpace":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Media.RadialGradientBrush"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "InterpolationSpace", "Microsoft.UI.Composition.CompositionColorSpace");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_182_RadialGradientBrush_InterpolationSpace;
                    xamlMember.Setter = set_182_RadialGradientBrush_InterpolationSpace;
                    break;
                case @"Microsoft.UI.Xaml.Media.RadialGradientBrush.MappingMode":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Media.RadialGradientBrush"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MappingMode", "Microsoft.UI.Xaml.Media.BrushMappingMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_183_RadialGradientBrush_MappingMode;
                    xamlMember.Setter = set_183_RadialGradientBrush_MappingMode;
                    break;
                case @"Microsoft.UI.Xaml.Media.RadialGradientBrush.SpreadMethod":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Microsoft.UI.Xaml.Media.RadialGradientBrush"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SpreadMethod", "Microsoft.UI.Xaml.Media.GradientSpreadMethod");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_184_RadialGradientBrush_SpreadMethod;
                    xamlMember.Setter = set_184_RadialGradientBrush_SpreadMethod;
                    break;
                case @"Windows.UI.Color.A":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Windows.UI.Color"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "A", "Byte");
                    xamlMember.Getter = get_185_Color_A;
                    xamlMember.Setter = set_185_Color_A;
                    break;
                case @"Windows.UI.Color.R":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Windows.UI.Color"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "R", "Byte");
                    xamlMember.Getter = get_186_Color_R;
                    xamlMember.Setter = set_186_Color_R;
                    break;
                case @"Windows.UI.Color.G":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Windows.UI.Color"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "G", "Byte");
                    xamlMember.Getter = get_187_Color_G;
                    xamlMember.Setter = set_187_Color_G;
                    break;
                case @"Windows.UI.Color.B":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("Windows.UI.Color"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "B", "Byte");
                    xamlMember.Getter = get_188_Color_B;
                    xamlMember.Setter = set_188_Color_B;
                    break;
                case @"s_center2.ui.AddProductPage.IsManualConnect":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.AddProductPage"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsManualConnect", "Boolean");
                    xamlMember.Getter = get_189_AddProductPage_IsManualConnect;
                    xamlMember.Setter = set_189_AddProductPage_IsManualConnect;
                    break;
                case @"s_center2.ui.AddProductPage.LocateHosts":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.AddProductPage"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "LocateHosts", "System.Collections.Generic.Dictionary`2<String, String>");
                    xamlMember.Getter = get_190_AddProductPage_LocateHosts;
                    xamlMember.Setter = set_190_AddProductPage_LocateHosts;
                    break;
                case @"s_center2.ui.BufferedTextArea.Text":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.BufferedTextArea"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Text", "String");
                    xamlMember.Getter = get_191_BufferedTextArea_Text;
                    xamlMember.Setter = set_191_BufferedTextArea_Text;
                    break;
                case @"s_center2.ui.AtManualControl.AtManual":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.AtManualControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AtManual", "s_center2.u_connectXpress.AtManual");
                    xamlMember.Getter = get_192_AtManualControl_AtManual;
                    xamlMember.Setter = set_192_AtManualControl_AtManual;
                    break;
                case @"s_center2.ui.AtCommandTerminal.Product":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.AtCommandTerminal"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Product", "s_center2.IProduct");
                    xamlMember.Getter = get_193_AtCommandTerminal_Product;
                    xamlMember.Setter = set_193_AtCommandTerminal_Product;
                    break;
                case @"s_center2.ui.AtCommandTerminal.Services":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.AtCommandTerminal"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Services", "s_center2.IServiceCollection");
                    xamlMember.Getter = get_194_AtCommandTerminal_Services;
                    xamlMember.Setter = set_194_AtCommandTerminal_Services;
                    break;
                case @"s_center2.ui.AtCommandTerminal.DefaultSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.AtCommandTerminal"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DefaultSize", "Windows.Foundation.Size");
                    xamlMember.Getter = get_195_AtCommandTerminal_DefaultSize;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.CertificateControl.Product":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.CertificateControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Product", "s_center2.IProduct");
                    xamlMember.Getter = get_196_CertificateControl_Product;
                    xamlMember.Setter = set_196_CertificateControl_Product;
                    break;
                case @"s_center2.ui.CertificateControl.Services":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.CertificateControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Services", "s_center2.IServiceCollection");
                    xamlMember.Getter = get_197_CertificateControl_Services;
                    xamlMember.Setter = set_197_CertificateControl_Services;
                    break;
                case @"s_center2.ui.CertificateControl.DefaultSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.CertificateControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DefaultSize", "Windows.Foundation.Size");
                    xamlMember.Getter = get_198_CertificateControl_DefaultSize;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.CertificateControl.ButtonStyle":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.CertificateControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ButtonStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.Getter = get_199_CertificateControl_ButtonStyle;
                    xamlMember.Setter = set_199_CertificateControl_ButtonStyle;
                    break;
                case @"s_center2.ui.FlashControl.Device":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.FlashControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Device", "s_center2.u_connectXpress.Device");
                    xamlMember.Getter = get_200_FlashControl_Device;
                    xamlMember.Setter = set_200_FlashControl_Device;
                    break;
                case @"s_center2.ui.FlashControl.FileDialog":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.FlashControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FileDialog", "s_center2.IFilePicker");
                    xamlMember.Getter = get_201_FlashControl_FileDialog;
                    xamlMember.Setter = set_201_FlashControl_FileDialog;
                    break;
                case @"s_center2.ui.FlashControl.FileService":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.FlashControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FileService", "s_center2.IFileService");
                    xamlMember.Getter = get_202_FlashControl_FileService;
                    xamlMember.Setter = set_202_FlashControl_FileService;
                    break;
                case @"s_center2.ui.DeviceConfigurationPage.Device":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.DeviceConfigurationPage"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Device", "s_center2.u_connectXpress.Device");
                    xamlMember.Getter = get_203_DeviceConfigurationPage_Device;
                    xamlMember.Setter = set_203_DeviceConfigurationPage_Device;
                    break;
                case @"s_center2.ui.DeviceConfigurationPage.Flash":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.DeviceConfigurationPage"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Flash", "s_center2.ui.FlashControl");
                    xamlMember.Getter = get_204_DeviceConfigurationPage_Flash;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.DeviceConnectControl.DeviceName":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.DeviceConnectControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DeviceName", "String");
                    xamlMember.Getter = get_205_DeviceConnectControl_DeviceName;
                    xamlMember.Setter = set_205_DeviceConnectControl_DeviceName;
                    break;
                case @"s_center2.ui.DeviceInformationControl.Product":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.DeviceInformationControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Product", "s_center2.IProduct");
                    xamlMember.Getter = get_206_DeviceInformationControl_Product;
                    xamlMember.Setter = set_206_DeviceInformationControl_Product;
                    break;
                case @"s_center2.ui.DeviceInformationControl.Services":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.DeviceInformationControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Services", "s_center2.IServiceCollection");
                    xamlMember.Getter = get_207_DeviceInformationControl_Services;
                    xamlMember.Setter = set_207_DeviceInformationControl_Services;
                    break;
                case @"s_center2.ui.DeviceInformationControl.DefaultSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.DeviceInformationControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DefaultSize", "Windows.Foundation.Size");
                    xamlMember.Getter = get_208_DeviceInformationControl_DefaultSize;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.DevicePanelControl.Services":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.DevicePanelControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Services", "s_center2.IServiceCollection");
                    xamlMember.Getter = get_209_DevicePanelControl_Services;
                    xamlMember.Setter = set_209_DevicePanelControl_Services;
                    break;
                case @"s_center2.ui.DevicePanelControl.Manager":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.DevicePanelControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Manager", "s_center2.u_connectXpress.DeviceHelpManager");
                    xamlMember.Getter = get_210_DevicePanelControl_Manager;
                    xamlMember.Setter = set_210_DevicePanelControl_Manager;
                    break;
                case @"s_center2.ui.GattClientServiceControl.Service":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GattClientServiceControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Service", "s_center2.u_connectXpress.GattServerService");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_211_GattClientServiceControl_Service;
                    xamlMember.Setter = set_211_GattClientServiceControl_Service;
                    break;
                case @"s_center2.ui.GattClientControl.Product":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GattClientControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Product", "s_center2.IProduct");
                    xamlMember.Getter = get_212_GattClientControl_Product;
                    xamlMember.Setter = set_212_GattClientControl_Product;
                    break;
                case @"s_center2.ui.GattClientControl.Services":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GattClientControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Services", "s_center2.IServiceCollection");
                    xamlMember.Getter = get_213_GattClientControl_Services;
                    xamlMember.Setter = set_213_GattClientControl_Services;
                    break;
                case @"s_center2.ui.GattClientControl.DefaultSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GattClientControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DefaultSize", "Windows.Foundation.Size");
                    xamlMember.Getter = get_214_GattClientControl_DefaultSize;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.GattServerCharacteristicSettingsControl.Characteristic":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GattServerCharacteristicSettingsControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Characteristic", "s_center2.u_connectXpress.GattServerCharacteristic");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_215_GattServerCharacteristicSettingsControl_Characteristic;
                    xamlMember.Setter = set_215_GattServerCharacteristicSettingsControl_Characteristic;
                    break;
                case @"s_center2.ui.GattServerServiceControl.Service":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GattServerServiceControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Service", "s_center2.u_connectXpress.GattServerService");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_216_GattServerServiceControl_Service;
                    xamlMember.Setter = set_216_GattServerServiceControl_Service;
                    break;
                case @"s_center2.ui.GattServerControl.Product":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GattServerControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Product", "s_center2.IProduct");
                    xamlMember.Getter = get_217_GattServerControl_Product;
                    xamlMember.Setter = set_217_GattServerControl_Product;
                    break;
                case @"s_center2.ui.GattServerControl.Manager":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GattServerControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Manager", "s_center2.u_connectXpress.GattServerManager");
                    xamlMember.Getter = get_218_GattServerControl_Manager;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.GattServerControl.Services":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GattServerControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Services", "s_center2.IServiceCollection");
                    xamlMember.Getter = get_219_GattServerControl_Services;
                    xamlMember.Setter = set_219_GattServerControl_Services;
                    break;
                case @"s_center2.ui.GattServerControl.DefaultSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GattServerControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DefaultSize", "Windows.Foundation.Size");
                    xamlMember.Getter = get_220_GattServerControl_DefaultSize;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.GattServerDescriptorSettingsControl.Descriptor":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GattServerDescriptorSettingsControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Descriptor", "s_center2.u_connectXpress.GattServerDescriptor");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_221_GattServerDescriptorSettingsControl_Descriptor;
                    xamlMember.Setter = set_221_GattServerDescriptorSettingsControl_Descriptor;
                    break;
                case @"s_center2.ui.GetAnchorsControl.Anchors":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GetAnchorsControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Anchors", "System.Collections.ObjectModel.ObservableCollection`1<s_center2.u_Locate.Anchor>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_222_GetAnchorsControl_Anchors;
                    xamlMember.Setter = set_222_GetAnchorsControl_Anchors;
                    break;
                case @"s_center2.u_Locate.Anchor.area_id":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.u_Locate.Anchor"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "area_id", "String");
                    xamlMember.Getter = get_223_Anchor_area_id;
                    xamlMember.Setter = set_223_Anchor_area_id;
                    break;
                case @"s_center2.u_Locate.Anchor.anchor_id":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.u_Locate.Anchor"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "anchor_id", "String");
                    xamlMember.Getter = get_224_Anchor_anchor_id;
                    xamlMember.Setter = set_224_Anchor_anchor_id;
                    break;
                case @"s_center2.u_Locate.Anchor.azimuth_norm":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.u_Locate.Anchor"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "azimuth_norm", "Double");
                    xamlMember.Getter = get_225_Anchor_azimuth_norm;
                    xamlMember.Setter = set_225_Anchor_azimuth_norm;
                    break;
                case @"s_center2.u_Locate.Anchor.elevation_norm":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.u_Locate.Anchor"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "elevation_norm", "Double");
                    xamlMember.Getter = get_226_Anchor_elevation_norm;
                    xamlMember.Setter = set_226_Anchor_elevation_norm;
                    break;
                case @"s_center2.u_Locate.Anchor.x":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.u_Locate.Anchor"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "x", "Double");
                    xamlMember.Getter = get_227_Anchor_x;
                    xamlMember.Setter = set_227_Anchor_x;
                    break;
                case @"s_center2.u_Locate.Anchor.y":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.u_Locate.Anchor"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "y", "Double");
                    xamlMember.Getter = get_228_Anchor_y;
                    xamlMember.Setter = set_228_Anchor_y;
                    break;
                case @"s_center2.u_Locate.Anchor.z":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.u_Locate.Anchor"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "z", "Double");
                    xamlMember.Getter = get_229_Anchor_z;
                    xamlMember.Setter = set_229_Anchor_z;
                    break;
                case @"s_center2.u_Locate.Anchor.AreaName":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.u_Locate.Anchor"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "AreaName", "String");
                    xamlMember.Getter = get_230_Anchor_AreaName;
                    xamlMember.Setter = set_230_Anchor_AreaName;
                    break;
                case @"s_center2.u_Locate.Anchor.IsNew":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.u_Locate.Anchor"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsNew", "Boolean");
                    xamlMember.Getter = get_231_Anchor_IsNew;
                    xamlMember.Setter = set_231_Anchor_IsNew;
                    break;
                case @"s_center2.u_Locate.Anchor.IsEdit":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.u_Locate.Anchor"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsEdit", "Boolean");
                    xamlMember.Getter = get_232_Anchor_IsEdit;
                    xamlMember.Setter = set_232_Anchor_IsEdit;
                    break;
                case @"s_center2.u_Locate.Anchor.IsSelected":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.u_Locate.Anchor"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsSelected", "Boolean");
                    xamlMember.Getter = get_233_Anchor_IsSelected;
                    xamlMember.Setter = set_233_Anchor_IsSelected;
                    break;
                case @"s_center2.u_Locate.Anchor.IsLocked":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.u_Locate.Anchor"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsLocked", "Boolean");
                    xamlMember.Getter = get_234_Anchor_IsLocked;
                    xamlMember.Setter = set_234_Anchor_IsLocked;
                    break;
                case @"s_center2.ui.GetAnchorsControl.Areas":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GetAnchorsControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Areas", "System.Collections.ObjectModel.ObservableCollection`1<s_center2.u_Locate.Area>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_235_GetAnchorsControl_Areas;
                    xamlMember.Setter = set_235_GetAnchorsControl_Areas;
                    break;
                case @"s_center2.u_Locate.Area.area_id":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.u_Locate.Area"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "area_id", "String");
                    xamlMember.Getter = get_236_Area_area_id;
                    xamlMember.Setter = set_236_Area_area_id;
                    break;
                case @"s_center2.u_Locate.Area.name":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.u_Locate.Area"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "name", "String");
                    xamlMember.Getter = get_237_Area_name;
                    xamlMember.Setter = set_237_Area_name;
                    break;
                case @"s_center2.u_Locate.Area.anchors":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.u_Locate.Area"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "anchors", "System.Collections.Generic.List`1<String>");
                    xamlMember.Getter = get_238_Area_anchors;
                    xamlMember.Setter = set_238_Area_anchors;
                    break;
                case @"s_center2.u_Locate.Area.numberOfAnchors":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.u_Locate.Area"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "numberOfAnchors", "Int32");
                    xamlMember.Getter = get_239_Area_numberOfAnchors;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.u_Locate.Area.IsNew":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.u_Locate.Area"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsNew", "Boolean");
                    xamlMember.Getter = get_240_Area_IsNew;
                    xamlMember.Setter = set_240_Area_IsNew;
                    break;
                case @"s_center2.u_Locate.Area.IsEdit":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.u_Locate.Area"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsEdit", "Boolean");
                    xamlMember.Getter = get_241_Area_IsEdit;
                    xamlMember.Setter = set_241_Area_IsEdit;
                    break;
                case @"s_center2.u_Locate.Area.IsSelected":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.u_Locate.Area"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsSelected", "Boolean");
                    xamlMember.Getter = get_242_Area_IsSelected;
                    xamlMember.Setter = set_242_Area_IsSelected;
                    break;
                case @"s_center2.u_Locate.Area.IsLocked":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.u_Locate.Area"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsLocked", "Boolean");
                    xamlMember.Getter = get_243_Area_IsLocked;
                    xamlMember.Setter = set_243_Area_IsLocked;
                    break;
                case @"s_center2.ui.GetAnchorsControl.Id":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GetAnchorsControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Id", "String");
                    xamlMember.Getter = get_244_GetAnchorsControl_Id;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.GetAnchorsControl.Product":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GetAnchorsControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Product", "s_center2.IProduct");
                    xamlMember.Getter = get_245_GetAnchorsControl_Product;
                    xamlMember.Setter = set_245_GetAnchorsControl_Product;
                    break;
                case @"s_center2.ui.GetAnchorsControl.Services":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GetAnchorsControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Services", "s_center2.IServiceCollection");
                    xamlMember.Getter = get_246_GetAnchorsControl_Services;
                    xamlMember.Setter = set_246_GetAnchorsControl_Services;
                    break;
                case @"s_center2.ui.GetAnchorsControl.DefaultSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GetAnchorsControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DefaultSize", "Windows.Foundation.Size");
                    xamlMember.Getter = get_247_GetAnchorsControl_DefaultSize;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.GetAreasControl.Areas":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GetAreasControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Areas", "System.Collections.ObjectModel.ObservableCollection`1<s_center2.u_Locate.Area>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_248_GetAreasControl_Areas;
                    xamlMember.Setter = set_248_GetAreasControl_Areas;
                    break;
                case @"s_center2.ui.GetAreasControl.Anchors":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GetAreasControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Anchors", "System.Collections.ObjectModel.ObservableCollection`1<s_center2.u_Locate.Anchor>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_249_GetAreasControl_Anchors;
                    xamlMember.Setter = set_249_GetAreasControl_Anchors;
                    break;
                case @"s_center2.ui.GetAreasControl.Product":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GetAreasControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Product", "s_center2.IProduct");
                    xamlMember.Getter = get_250_GetAreasControl_Product;
                    xamlMember.Setter = set_250_GetAreasControl_Product;
                    break;
                case @"s_center2.ui.GetAreasControl.Services":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GetAreasControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Services", "s_center2.IServiceCollection");
                    xamlMember.Getter = get_251_GetAreasControl_Services;
                    xamlMember.Setter = set_251_GetAreasControl_Services;
                    break;
                case @"s_center2.ui.GetAreasControl.DefaultSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.GetAreasControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DefaultSize", "Windows.Foundation.Size");
                    xamlMember.Getter = get_252_GetAreasControl_DefaultSize;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.LocateConnectControl.Services":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.LocateConnectControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Services", "s_center2.IServiceCollection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_253_LocateConnectControl_Services;
                    xamlMember.Setter = set_253_LocateConnectControl_Services;
                    break;
                case @"s_center2.ui.LocateConnectControl.IsNew":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.LocateConnectControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "IsNew", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_254_LocateConnectControl_IsNew;
                    xamlMember.Setter = set_254_LocateConnectControl_IsNew;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.DescriptionHeader":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DescriptionHeader", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_255_ProductDescriptionControl_DescriptionHeader;
                    xamlMember.Setter = set_255_ProductDescriptionControl_DescriptionHeader;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.DescriptionText":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DescriptionText", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_256_ProductDescriptionControl_DescriptionText;
                    xamlMember.Setter = set_256_ProductDescriptionControl_DescriptionText;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.ProductImage":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ProductImage", "Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_257_ProductDescriptionControl_ProductImage;
                    xamlMember.Setter = set_257_ProductDescriptionControl_ProductImage;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.NavigationAreaHeader":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "NavigationAreaHeader", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_258_ProductDescriptionControl_NavigationAreaHeader;
                    xamlMember.Setter = set_258_ProductDescriptionControl_NavigationAreaHeader;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.Navigation1Visibility":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Navigation1Visibility", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_259_ProductDescriptionControl_Navigation1Visibility;
                    xamlMember.Setter = set_259_ProductDescriptionControl_Navigation1Visibility;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.Navigation1Header":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Navigation1Header", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_260_ProductDescriptionControl_Navigation1Header;
                    xamlMember.Setter = set_260_ProductDescriptionControl_Navigation1Header;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.Navigation1Text":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Navigation1Text", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_261_ProductDescriptionControl_Navigation1Text;
                    xamlMember.Setter = set_261_ProductDescriptionControl_Navigation1Text;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.NavigationButton1Content":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "NavigationButton1Content", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_262_ProductDescriptionControl_NavigationButton1Content;
                    xamlMember.Setter = set_262_ProductDescriptionControl_NavigationButton1Content;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.Navigation2Visibility":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Navigation2Visibility", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_263_ProductDescriptionControl_Navigation2Visibility;
                    xamlMember.Setter = set_263_ProductDescriptionControl_Navigation2Visibility;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.Navigation2Header":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Navigation2Header", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_264_ProductDescriptionControl_Navigation2Header;
                    xamlMember.Setter = set_264_ProductDescriptionControl_Navigation2Header;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.Navigation2Text":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Navigation2Text", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_265_ProductDescriptionControl_Navigation2Text;
                    xamlMember.Setter = set_265_ProductDescriptionControl_Navigation2Text;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.NavigationButton2Content":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "NavigationButton2Content", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_266_ProductDescriptionControl_NavigationButton2Content;
                    xamlMember.Setter = set_266_ProductDescriptionControl_NavigationButton2Content;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.Navigation3Visibility":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Navigation3Visibility", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_267_ProductDescriptionControl_Navigation3Visibility;
                    xamlMember.Setter = set_267_ProductDescriptionControl_Navigation3Visibility;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.Navigation4Visibility":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Navigation4Visibility", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_268_ProductDescriptionControl_Navigation4Visibility;
                    xamlMember.Setter = set_268_ProductDescriptionControl_Navigation4Visibility;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.Navigation5Visibility":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Navigation5Visibility", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_269_ProductDescriptionControl_Navigation5Visibility;
                    xamlMember.Setter = set_269_ProductDescriptionControl_Navigation5Visibility;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.Navigation6Visibility":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Navigation6Visibility", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_270_ProductDescriptionControl_Navigation6Visibility;
                    xamlMember.Setter = set_270_ProductDescriptionControl_Navigation6Visibility;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.NavigationButton6Content":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "NavigationButton6Content", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_271_ProductDescriptionControl_NavigationButton6Content;
                    xamlMember.Setter = set_271_ProductDescriptionControl_NavigationButton6Content;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.Product":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Product", "s_center2.IProduct");
                    xamlMember.Getter = get_272_ProductDescriptionControl_Product;
                    xamlMember.Setter = set_272_ProductDescriptionControl_Product;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.Navigation3Header":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Navigation3Header", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_273_ProductDescriptionControl_Navigation3Header;
                    xamlMember.Setter = set_273_ProductDescriptionControl_Navigation3Header;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.Navigation3Text":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Navigation3Text", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_274_ProductDescriptionControl_Navigation3Text;
                    xamlMember.Setter = set_274_ProductDescriptionControl_Navigation3Text;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.NavigationButton3Content":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "NavigationButton3Content", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_275_ProductDescriptionControl_NavigationButton3Content;
                    xamlMember.Setter = set_275_ProductDescriptionControl_NavigationButton3Content;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.Navigation4Header":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Navigation4Header", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_276_ProductDescriptionControl_Navigation4Header;
                    xamlMember.Setter = set_276_ProductDescriptionControl_Navigation4Header;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.Navigation4Text":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Navigation4Text", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_277_ProductDescriptionControl_Navigation4Text;
                    xamlMember.Setter = set_277_ProductDescriptionControl_Navigation4Text;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.NavigationButton4Content":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "NavigationButton4Content", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_278_ProductDescriptionControl_NavigationButton4Content;
                    xamlMember.Setter = set_278_ProductDescriptionControl_NavigationButton4Content;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.Navigation5Header":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Navigation5Header", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_279_ProductDescriptionControl_Navigation5Header;
                    xamlMember.Setter = set_279_ProductDescriptionControl_Navigation5Header;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.Navigation5Text":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Navigation5Text", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_280_ProductDescriptionControl_Navigation5Text;
                    xamlMember.Setter = set_280_ProductDescriptionControl_Navigation5Text;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.NavigationButton5Content":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "NavigationButton5Content", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_281_ProductDescriptionControl_NavigationButton5Content;
                    xamlMember.Setter = set_281_ProductDescriptionControl_NavigationButton5Content;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.Navigation6Header":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Navigation6Header", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_282_ProductDescriptionControl_Navigation6Header;
                    xamlMember.Setter = set_282_ProductDescriptionControl_Navigation6Header;
                    break;
                case @"s_center2.ui.ProductDescriptionControl.Navigation6Text":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductDescriptionControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Navigation6Text", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_283_ProductDescriptionControl_Navigation6Text;
                    xamlMember.Setter = set_283_ProductDescriptionControl_Navigation6Text;
                    break;
                case @"s_center2.ui.LocateDescriptionWidget.Product":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.LocateDescriptionWidget"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Product", "s_center2.IProduct");
                    xamlMember.Getter = get_284_LocateDescriptionWidget_Product;
                    xamlMember.Setter = set_284_LocateDescriptionWidget_Product;
                    break;
                case @"s_center2.ui.LocateDescriptionWidget.Services":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.LocateDescriptionWidget"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Services", "s_center2.IServiceCollection");
                    xamlMember.Getter = get_285_LocateDescriptionWidget_Services;
                    xamlMember.Setter = set_285_LocateDescriptionWidget_Services;
                    break;
                case @"s_center2.ui.LocateDescriptionWidget.DefaultSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.LocateDescriptionWidget"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DefaultSize", "Windows.Foundation.Size");
                    xamlMember.Getter = get_286_LocateDescriptionWidget_DefaultSize;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.LocatePanelControl.Services":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.LocatePanelControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Services", "s_center2.IServiceCollection");
                    xamlMember.Getter = get_287_LocatePanelControl_Services;
                    xamlMember.Setter = set_287_LocatePanelControl_Services;
                    break;
                case @"s_center2.ui.LocatePanelControl.Locate":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.LocatePanelControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Locate", "s_center2.u_Locate.Locate");
                    xamlMember.Getter = get_288_LocatePanelControl_Locate;
                    xamlMember.Setter = set_288_LocatePanelControl_Locate;
                    break;
                case @"s_center2.ui.StartPage.WorkSpaceStore":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.StartPage"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "WorkSpaceStore", "s_center2.ui.WorkSpaceStore");
                    xamlMember.Getter = get_289_StartPage_WorkSpaceStore;
                    xamlMember.Setter = set_289_StartPage_WorkSpaceStore;
                    break;
                case @"s_center2.ui.WidgetPanel.Widgets":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.WidgetPanel"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Widgets", "System.Collections.Generic.IEnumerable`1<s_center2.ui.WidgetControl>");
                    xamlMember.Getter = get_290_WidgetPanel_Widgets;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.ProductSelector.ButtonStyle":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductSelector"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ButtonStyle", "Microsoft.UI.Xaml.Style");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_291_ProductSelector_ButtonStyle;
                    xamlMember.Setter = set_291_ProductSelector_ButtonStyle;
                    break;
                case @"s_center2.ui.ProductSelector.SelectedProduct":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ProductSelector"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "SelectedProduct", "s_center2.IProduct");
                    xamlMember.Getter = get_292_ProductSelector_SelectedProduct;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.MainWindow.FilePicker":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.MainWindow"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FilePicker", "s_center2.IFilePicker");
                    xamlMember.Getter = get_293_MainWindow_FilePicker;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.MainWindow.FileService":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.MainWindow"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "FileService", "s_center2.IFileService");
                    xamlMember.Getter = get_294_MainWindow_FileService;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.MainWindow.WebService":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.MainWindow"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "WebService", "s_center2.IWebService");
                    xamlMember.Getter = get_295_MainWindow_WebService;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.MainWindow.Browser":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.MainWindow"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Browser", "s_center2.IBrowser");
                    xamlMember.Getter = get_296_MainWindow_Browser;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.MainWindow.ClipBoard":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.MainWindow"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "ClipBoard", "s_center2.IClipBoard");
                    xamlMember.Getter = get_297_MainWindow_ClipBoard;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.MqttConnectControl.Manager":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.MqttConnectControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Manager", "s_center2.u_connectXpress.MqttManager");
                    xamlMember.Getter = get_298_MqttConnectControl_Manager;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.MqttConnectControl.Certificates":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.MqttConnectControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Certificates", "s_center2.u_connectXpress.CertificateManager");
                    xamlMember.Getter = get_299_MqttConnectControl_Certificates;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.MqttConnectControl.Product":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.MqttConnectControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Product", "s_center2.IProduct");
                    xamlMember.Getter = get_300_MqttConnectControl_Product;
                    xamlMember.Setter = set_300_MqttConnectControl_Product;
                    break;
                case @"s_center2.ui.MqttConnectControl.Services":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.MqttConnectControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Services", "s_center2.IServiceCollection");
                    xamlMember.Getter = get_301_MqttConnectControl_Services;
                    xamlMember.Setter = set_301_MqttConnectControl_Services;
                    break;
                case @"s_center2.ui.MqttConnectControl.DefaultSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.MqttConnectControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DefaultSize", "Windows.Foundation.Size");
                    xamlMember.Getter = get_302_MqttConnectControl_DefaultSize;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.MqttTopicControl.Topic":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.MqttTopicControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Topic", "s_center2.u_connectXpress.MqttTopic");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_303_MqttTopicControl_Topic;
                    xamlMember.Setter = set_303_MqttTopicControl_Topic;
                    break;
                case @"s_center2.ui.MqttTopicsControl.Manager":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.MqttTopicsControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Manager", "s_center2.u_connectXpress.MqttManager");
                    xamlMember.Getter = get_304_MqttTopicsControl_Manager;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.MqttTopicsControl.Product":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.MqttTopicsControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Product", "s_center2.IProduct");
                    xamlMember.Getter = get_305_MqttTopicsControl_Product;
                    xamlMember.Setter = set_305_MqttTopicsControl_Product;
                    break;
                case @"s_center2.ui.MqttTopicsControl.Services":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.MqttTopicsControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Services", "s_center2.IServiceCollection");
                    xamlMember.Getter = get_306_MqttTopicsControl_Services;
                    xamlMember.Setter = set_306_MqttTopicsControl_Services;
                    break;
                case @"s_center2.ui.MqttTopicsControl.DefaultSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.MqttTopicsControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DefaultSize", "Windows.Foundation.Size");
                    xamlMember.Getter = get_307_MqttTopicsControl_DefaultSize;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.NewsArticle.NewsObject":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.NewsArticle"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "NewsObject", "s_center2.ui.NewsObject");
                    xamlMember.Getter = get_308_NewsArticle_NewsObject;
                    xamlMember.Setter = set_308_NewsArticle_NewsObject;
                    break;
                case @"s_center2.ui.ReleaseNotesControl.MarkDown":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.ReleaseNotesControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "MarkDown", "String");
                    xamlMember.Getter = get_309_ReleaseNotesControl_MarkDown;
                    xamlMember.Setter = set_309_ReleaseNotesControl_MarkDown;
                    break;
                case @"s_center2.ui.SocketControl.Product":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.SocketControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Product", "s_center2.IProduct");
                    xamlMember.Getter = get_310_SocketControl_Product;
                    xamlMember.Setter = set_310_SocketControl_Product;
                    break;
                case @"s_center2.ui.SocketControl.Services":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.SocketControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Services", "s_center2.IServiceCollection");
                    xamlMember.Getter = get_311_SocketControl_Services;
                    xamlMember.Setter = set_311_SocketControl_Services;
                    break;
                case @"s_center2.ui.SocketControl.DefaultSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.SocketControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DefaultSize", "Windows.Foundation.Size");
                    xamlMember.Getter = get_312_SocketControl_DefaultSize;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.UserCommandControl.Command":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.UserCommandControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Command", "s_center2.u_connectXpress.AtManualCommand");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_313_UserCommandControl_Command;
                    xamlMember.Setter = set_313_UserCommandControl_Command;
                    break;
                case @"s_center2.ui.UserCommandsControl.Product":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.UserCommandsControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Product", "s_center2.IProduct");
                    xamlMember.Getter = get_314_UserCommandsControl_Product;
                    xamlMember.Setter = set_314_UserCommandsControl_Product;
                    break;
                case @"s_center2.ui.UserCommandsControl.Services":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.UserCommandsControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Services", "s_center2.IServiceCollection");
                    xamlMember.Getter = get_315_UserCommandsControl_Services;
                    xamlMember.Setter = set_315_UserCommandsControl_Services;
                    break;
                case @"s_center2.ui.UserCommandsControl.DefaultSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.UserCommandsControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DefaultSize", "Windows.Foundation.Size");
                    xamlMember.Getter = get_316_UserCommandsControl_DefaultSize;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.WiFiCredentialControl.Product":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.WiFiCredentialControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Product", "s_center2.IProduct");
                    xamlMember.Getter = get_317_WiFiCredentialControl_Product;
                    xamlMember.Setter = set_317_WiFiCredentialControl_Product;
                    break;
                case @"s_center2.ui.WiFiCredentialControl.Services":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.WiFiCredentialControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Services", "s_center2.IServiceCollection");
                    xamlMember.Getter = get_318_WiFiCredentialControl_Services;
                    xamlMember.Setter = set_318_WiFiCredentialControl_Services;
                    break;
                case @"s_center2.ui.WiFiCredentialControl.DefaultSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.WiFiCredentialControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DefaultSize", "Windows.Foundation.Size");
                    xamlMember.Getter = get_319_WiFiCredentialControl_DefaultSize;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.WiFiScanControl.Product":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.WiFiScanControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Product", "s_center2.IProduct");
                    xamlMember.Getter = get_320_WiFiScanControl_Product;
                    xamlMember.Setter = set_320_WiFiScanControl_Product;
                    break;
                case @"s_center2.ui.WiFiScanControl.Services":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.WiFiScanControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Services", "s_center2.IServiceCollection");
                    xamlMember.Getter = get_321_WiFiScanControl_Services;
                    xamlMember.Setter = set_321_WiFiScanControl_Services;
                    break;
                case @"s_center2.ui.WiFiScanControl.DefaultSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.WiFiScanControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DefaultSize", "Windows.Foundation.Size");
                    xamlMember.Getter = get_322_WiFiScanControl_DefaultSize;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.WiFiStationControl.Product":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.WiFiStationControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Product", "s_center2.IProduct");
                    xamlMember.Getter = get_323_WiFiStationControl_Product;
                    xamlMember.Setter = set_323_WiFiStationControl_Product;
                    break;
                case @"s_center2.ui.WiFiStationControl.Services":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.WiFiStationControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "Services", "s_center2.IServiceCollection");
                    xamlMember.Getter = get_324_WiFiStationControl_Services;
                    xamlMember.Setter = set_324_WiFiStationControl_Services;
                    break;
                case @"s_center2.ui.WiFiStationControl.DefaultSize":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.WiFiStationControl"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "DefaultSize", "Windows.Foundation.Size");
                    xamlMember.Getter = get_325_WiFiStationControl_DefaultSize;
                    xamlMember.SetIsReadOnly();
                    break;
                case @"s_center2.ui.WorkspaceHighlight.WorkSpace":
                    _ = ((global::Microsoft.UI.Xaml.Markup.XamlUserType)this.GetXamlTypeByName("s_center2.ui.WorkspaceHighlight"));
                    xamlMember = new global::Microsoft.UI.Xaml.Markup.XamlMember(this, "WorkSpace", "s_center2.ui.WorkSpace");
                    xamlMember.Getter = get_326_WorkspaceHighlight_WorkSpace;
                    xamlMember.Setter = set_326_WorkspaceHighlight_WorkSpace;
                    break;
            }
            return xamlMember;
        }
    }
}

#pragma warning restore 1591
