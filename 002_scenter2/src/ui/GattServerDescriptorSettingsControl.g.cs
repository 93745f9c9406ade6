#pragma warning disable 1591

#pragma warning disable 0169

namespace s_center2.ui
{
    /// <summary>
    /// GattServerDescriptorSettingsControl.
    /// </summary>
    public sealed class GattServerDescriptorSettingsControl : global::Microsoft.UI.Xaml.Controls.UserControl, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 1.0.0.0")]
        private global::Microsoft.UI.Xaml.Controls.ComboBox ComboBoxMaxLength; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 1.0.0.0")]
        private bool _contentLoaded;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 1.0.0.0")]
        private IGattServerDescriptorSettingsControl_Bindings Bindings;
        /// <summary>
        /// GattServerDescriptorSettingsControl Constructor
        /// </summary>
        public GattServerDescriptorSettingsControl()
        {

            this.InitializeComponent();
            for (int i = 1; i <= 23; i++)
            {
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

        /// <summary>
        /// InitializeComponent()
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 1.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;

            global::System.Uri resourceLocator = new global::System.Uri("ms-appx:///ui/GattServerDescriptorSettingsControl.xaml");
            global::Microsoft.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Microsoft.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
        }

        /// <summary>
        /// Connect()
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 1.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
                case 2:
                #line default
                #line hidden
                global::Microsoft.UI.Xaml.Controls.ComboBox element2 = (global::Microsoft.UI.Xaml.Controls.ComboBox)target;
                ComboBoxMaxLength = element2;
                break;
            }
            this._contentLoaded = true;
        }

        /// <summary>
        /// GetBindingConnector(int connectionId, object target)
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 1.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            if (connectionId == 1)
            {
                global::Microsoft.UI.Xaml.Controls.UserControl element1 = (global::Microsoft.UI.Xaml.Controls.UserControl)target;
                GattServerDescriptorSettingsControl_obj1_Bindings bindings = new GattServerDescriptorSettingsControl_obj1_Bindings();
                returnValue = bindings;
                bindings.SetDataRoot(this);
                this.Bindings = bindings;
                element1.Loading += bindings.Loading;
            }
            return returnValue;
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 1.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private class GattServerDescriptorSettingsControl_obj1_Bindings :
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            IGattServerDescriptorSettingsControl_Bindings
        {
            private global::s_center2.ui.GattServerDescriptorSettingsControl dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            // Fields for each control that has bindings.
            private global::Microsoft.UI.Xaml.Controls.ComboBox obj2;
            private global::Microsoft.UI.Xaml.Controls.ComboBox obj3;
            private global::Microsoft.UI.Xaml.Controls.ComboBox obj4;

            private GattServerDescriptorSettingsControl_obj1_BindingsTracking bindingsTracking;

            private System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
            public GattServerDescriptorSettingsControl_obj1_Bindings()
            {
                this.bindingsTracking = new GattServerDescriptorSettingsControl_obj1_BindingsTracking(this);
            }

            // IComponentConnector


            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 2:
                    this.obj2 = (global::Microsoft.UI.Xaml.Controls.ComboBox)target;
                    bindingsTracking.RegisterTwoWayListener_2(obj2);
                    break;
                    case 3:
                    this.obj3 = (global::Microsoft.UI.Xaml.Controls.ComboBox)target;
                    bindingsTracking.RegisterTwoWayListener_3(obj3);
                    break;
                    case 4:
                    this.obj4 = (global::Microsoft.UI.Xaml.Controls.ComboBox)target;
                    bindingsTracking.RegisterTwoWayListener_4(obj4);
                    break;
                    default:
                    break;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 1.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }
            public void Update()
            {
                this.Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }
            
            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    dataRoot = newDataRoot as global::s_center2.ui.GattServerDescriptorSettingsControl;
                    return true;
                }
                return false;
            }

            // IGattServerDescriptorSettingsControl_Bindings

            public void Activated(object obj, global::Microsoft.UI.Xaml.WindowActivatedEventArgs data)
            {
                Initialize();
            }
            public void Loading(global::Microsoft.UI.Xaml.FrameworkElement src, object data)
            {
                Initialize();
            }

            private bool TryGet_Descriptor_ReadSecurity(out s_center2.u_connectXpress.GattEncryption val)
            {
                s_center2.u_connectXpress.GattServerDescriptor obj;
                bool hasObj = TryGet_Descriptor(out obj);
                if (hasObj && obj != null)
                {
                    val = obj.ReadSecurity;
                    return true;
                }
                else
                {
                    val = s_center2.u_connectXpress.GattEncryption.NoneRequired;
                    return false;
                }
            }
            private bool TryGet_Descriptor(out s_center2.u_connectXpress.GattServerDescriptor val)
            {
                s_center2.ui.GattServerDescriptorSettingsControl obj;
                bool hasObj = TryGet_(out obj);
                if (hasObj && ( obj != null))
                {
                    val = obj.Descriptor;
                    return true;
                }
                val = null;
                return false;
            }
            private bool TryGet_(out global::s_center2.ui.GattServerDescriptorSettingsControl val)
            {
                val = dataRoot;
                return true;
            }
            private bool TryGet_Descriptor_WriteSecurity(out s_center2.u_connectXpress.GattEncryption val)
            {
                s_center2.u_connectXpress.GattServerDescriptor obj;
                bool hasObj = TryGet_Descriptor(out obj);
                if (hasObj && obj != null)
                {
                    val = obj.WriteSecurity;
                    return true;
                }
                else
                {
                    val = s_center2.u_connectXpress.GattEncryption.NoneRequired;
                    return false;
                }
            }

            private void Invoke_M_EncryptionToInt_1987106152(int phase)
            {
                s_center2.u_connectXpress.GattEncryption newEncryption;
                if (!TryGet_Descriptor_ReadSecurity(out newEncryption)) return;
                int result = dataRoot.EncryptionToInt(
                    newEncryption);
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(obj3, result);
                }
            }

            private void Invoke_M_EncryptionToInt_502668677(int phase)
            {
                s_center2.u_connectXpress.GattEncryption newEncryption;
                if (!TryGet_Descriptor_WriteSecurity(out newEncryption)) return;
                int result = dataRoot.EncryptionToInt(
                    newEncryption);
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(obj4, result);
                }
            }

            private void CompleteUpdate(int phase)
            {
                // If there are pending functions bound to listener calls, invoke them.
                System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> localPendingFunctionCalls = PendingFunctionBindings;
                PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
                foreach(var func in localPendingFunctionCalls.Values)
                {
                    func(phase);
                }
            }

            // Update methods for each path node used in binding steps.
            private void Update_(global::s_center2.ui.GattServerDescriptorSettingsControl obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_Descriptor((s_center2.u_connectXpress.GattServerDescriptor) obj.Descriptor, phase);
                        Update_M_EncryptionToInt_1987106152(phase);
                        Update_M_EncryptionToInt_502668677(phase);
                    }
                }
                CompleteUpdate(phase);
            }
            private void Update_Descriptor(global::s_center2.u_connectXpress.GattServerDescriptor obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_Descriptor(obj);
                if (obj != null)
                {
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_Descriptor_MaxLength( obj.MaxLength, phase);
                        Update_Descriptor_ReadSecurity( obj.ReadSecurity, phase);
                        Update_Descriptor_WriteSecurity( obj.WriteSecurity, phase);
                    }
                }
            }
            private void Update_Descriptor_MaxLength(int obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(obj2, obj);
                }
            }
            private void Update_Descriptor_ReadSecurity(s_center2.u_connectXpress.GattEncryption obj, int phase)
            {
                Update_M_EncryptionToInt_1987106152(phase);
            }
            private void Update_M_EncryptionToInt_1987106152(int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // Pending Function list allows for only calling the update function once despite multiple updates.
                    if (PendingFunctionBindings.ContainsKey("M_EncryptionToInt_1987106152"))
                    {
                        PendingFunctionBindings.Remove("M_EncryptionToInt_1987106152");
                    }
                    PendingFunctionBindings.Add("M_EncryptionToInt_1987106152", Invoke_M_EncryptionToInt_1987106152);
                    
                }
            }
            private void Update_Descriptor_WriteSecurity(s_center2.u_connectXpress.GattEncryption obj, int phase)
            {
                Update_M_EncryptionToInt_502668677(phase);
            }
            private void Update_M_EncryptionToInt_502668677(int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // Pending Function list allows for only calling the update function once despite multiple updates.
                    if (PendingFunctionBindings.ContainsKey("M_EncryptionToInt_502668677"))
                    {
                        PendingFunctionBindings.Remove("M_EncryptionToInt_502668677");
                    }
                    PendingFunctionBindings.Add("M_EncryptionToInt_502668677", Invoke_M_EncryptionToInt_502668677);
                    
                }
            }
            // UpdateTwoWay methods for the observed dependecy paths.
            private void UpdateTwoWay_2_SelectedIndex()
            {
                if (initialized)
                {
                    if (this.dataRoot != null)
                    {
                        if (dataRoot.Descriptor != null)
                        {
                            dataRoot.Descriptor.MaxLength = (int) obj2.SelectedIndex;
                        }
                    }
                }
            }
            private void UpdateTwoWay_3_SelectedIndex()
            {
                if (initialized)
                {
                    int value = obj3.SelectedIndex;
                    if (this.dataRoot != null)
                    {
                        this.dataRoot.IntToReadSecurity(value);
                    }
                }
            }
            private void UpdateTwoWay_4_SelectedIndex()
            {
                if (initialized)
                {
                    int value = obj4.SelectedIndex;
                    if (this.dataRoot != null)
                    {
                        this.dataRoot.IntToWriteSecurity(value);
                    }
                }
            }


            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 1.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class GattServerDescriptorSettingsControl_obj1_BindingsTracking
            {
                global::System.WeakReference<GattServerDescriptorSettingsControl_obj1_Bindings> weakRefToBindingObj;
                public GattServerDescriptorSettingsControl_obj1_BindingsTracking(GattServerDescriptorSettingsControl_obj1_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<GattServerDescriptorSettingsControl_obj1_Bindings>(obj);
                }
                public GattServerDescriptorSettingsControl_obj1_Bindings TryGetBindingObject()
                {
                    GattServerDescriptorSettingsControl_obj1_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                private long tokenDPC_Descriptor;
                private s_center2.u_connectXpress.GattServerDescriptor cache_Descriptor = null;


                public void ReleaseAllListeners()
                {
                    this.UpdateChildListeners_(null);
                    this.UpdateChildListeners_Descriptor(null);
                }

                public void DependencyPropertyChanged_Descriptor(global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop)
                {
                    GattServerDescriptorSettingsControl_obj1_Bindings bindings = this.TryGetBindingObject();
                    if (bindings != null)
                    {
                        global::s_center2.ui.GattServerDescriptorSettingsControl dataRoot = sender as global::s_center2.ui.GattServerDescriptorSettingsControl;
                        if (dataRoot != null)
                        {
                            bindings.Update_Descriptor(dataRoot.Descriptor, DATA_CHANGED);
                        }
                    bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_(global::s_center2.ui.GattServerDescriptorSettingsControl obj)
                {
                    GattServerDescriptorSettingsControl_obj1_Bindings bindings = this.TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            bindings.dataRoot.UnregisterPropertyChangedCallback(global::s_center2.ui.GattServerDescriptorSettingsControl.DescriptorProperty, tokenDPC_Descriptor);
                        }
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            this.tokenDPC_Descriptor = obj.RegisterPropertyChangedCallback(global::s_center2.ui.GattServerDescriptorSettingsControl.DescriptorProperty, DependencyPropertyChanged_Descriptor);
                        }
                    }
                }
                public void PropertyChanged_Descriptor(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    GattServerDescriptorSettingsControl_obj1_Bindings bindings = this.TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::s_center2.u_connectXpress.GattServerDescriptor dataRoot = sender as global::s_center2.u_connectXpress.GattServerDescriptor;
                        
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (dataRoot != null)
                            {
                                bindings.Update_Descriptor_MaxLength(dataRoot.MaxLength, DATA_CHANGED);
                                bindings.Update_Descriptor_ReadSecurity(dataRoot.ReadSecurity, DATA_CHANGED);
                                bindings.Update_Descriptor_WriteSecurity(dataRoot.WriteSecurity, DATA_CHANGED);
                            }
                        } 
                        else
                        {
                            switch(propName)
                            {
                                case "MaxLength":
                            {
                                if (dataRoot != null)
                                {
                                    bindings.Update_Descriptor_MaxLength(dataRoot.MaxLength, DATA_CHANGED);
                                }
                                break;
                             }
                                case "ReadSecurity":
                            {
                                if (dataRoot != null)
                                {
                                    bindings.Update_Descriptor_ReadSecurity(dataRoot.ReadSecurity, DATA_CHANGED);
                                }
                                break;
                             }
                                case "WriteSecurity":
                            {
                                if (dataRoot != null)
                                {
                                    bindings.Update_Descriptor_WriteSecurity(dataRoot.WriteSecurity, DATA_CHANGED);
                                }
                                break;
                             }
                            }
                        }
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }
                public void UpdateChildListeners_Descriptor(global::s_center2.u_connectXpress.GattServerDescriptor obj)
                {
                    if (obj != this.cache_Descriptor) 
                    {
                        if (this.cache_Descriptor != null)
                        {
                            this.cache_Descriptor.PropertyChanged -= this.PropertyChanged_Descriptor;
                            cache_Descriptor = null;
                        }
                        if (obj != null)
                        {
                            cache_Descriptor = obj;
                            obj.PropertyChanged += this.PropertyChanged_Descriptor;
                        }
                    }
                }
                public void RegisterTwoWayListener_2(global::Microsoft.UI.Xaml.Controls.ComboBox sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedIndexProperty, (sender, prop) =>
                    {
                        GattServerDescriptorSettingsControl_obj1_Bindings bindings = this.TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_2_SelectedIndex();
                        }
                    });
                }
                public void RegisterTwoWayListener_3(global::Microsoft.UI.Xaml.Controls.ComboBox sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedIndexProperty, (sender, prop) =>
                    {
                        GattServerDescriptorSettingsControl_obj1_Bindings bindings = this.TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_3_SelectedIndex();
                        }
                    });
                }
                public void RegisterTwoWayListener_4(global::Microsoft.UI.Xaml.Controls.ComboBox sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedIndexProperty, (sender, prop) =>
                    {
                        GattServerDescriptorSettingsControl_obj1_Bindings bindings = this.TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_4_SelectedIndex();
                        }
                    });
                }
            }

            // Static class containing functions to map setter targets.
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 1.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private static class XamlBindingSetters
            {
                // Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex
                public static void Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(global::Microsoft.UI.Xaml.Controls.Primitives.Selector obj, int value)
                {
                    obj.SelectedIndex = value;
                }
            }


            private delegate void InvokeFunctionDelegate(int phase);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 1.0.0.0")]
        private interface IGattServerDescriptorSettingsControl_Bindings
        {
            void Initialize();
            void Update();
            void StopTracking();
            void DisconnectUnloadedObject(int connectionId);
        }

        private interface IGattServerDescriptorSettingsControl_BindingsScopeConnector
        {
#pragma warning disable 114
            global::System.WeakReference Parent { get; set;}
#pragma warning restore 114
            bool ContainsElement(int connectionId);
            void RegisterForElementConnection (int connectionId, global::Microsoft.UI.Xaml.Markup.IComponentConnector connector);
        }
    }
}

#pragma warning restore 1591
