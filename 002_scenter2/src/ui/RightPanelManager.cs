/*
 * Builds and keeps the side panel's controls for each product: a selector button in the products
 * panel, plus optional general, details and help elements in their own panels, all tracked per
 * product in a dictionary. SetWorkSpace rebuilds everything from a workspace and subscribes to
 * each device's state and command events; Clear removes those subscriptions before emptying the
 * panels. Selecting a product shows only that product's element set. A device's selector is
 * visible only while the device is open, and device events are posted to the products panel's
 * dispatcher before they touch any control.
 */
using System.Collections.Generic;
using s_center2.u_connectXpress;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;

using Microsoft.UI.Dispatching;
using Windows.UI;
using Microsoft.UI;

namespace s_center2.ui;
public class RightPanelManager
{
    private readonly IServiceCollection services;
    private readonly Cache           cache;
    private readonly Microsoft.UI.Xaml.Controls.Panel productsPanel;
    private readonly Microsoft.UI.Xaml.Controls.Panel generalPanel;
    private readonly Microsoft.UI.Xaml.Controls.Panel detailsPanel;
    private readonly Microsoft.UI.Xaml.Controls.Panel helpPanel;
    private readonly Style buttonStyle;
    /// <summary>
    /// Holds one entry per product of the current workspace; only SetWorkSpace and Clear change it.
    /// </summary>
    private readonly Dictionary<IProduct, Controls> controls = new();

    /// <summary>
    /// The product whose elements are visible, or null when every element set is collapsed.
    /// </summary>
    private IProduct selected = null;

    public RightPanelManager(IServiceCollection     services,
                             Cache                  cache,
                             Microsoft.UI.Xaml.Controls.Panel products,
                             Microsoft.UI.Xaml.Controls.Panel general,
                             Microsoft.UI.Xaml.Controls.Panel details,
                             Microsoft.UI.Xaml.Controls.Panel help,
                             Style            buttonStyle)
    {
        this.services = services;
        this.cache    = cache;
        this.productsPanel = products;
        this.generalPanel  = general;
        this.detailsPanel  = details;
        this.helpPanel     = help;
        this.buttonStyle   = buttonStyle;
    }

    /// <summary>
    /// The previous selection wins only if it comes before the first open device. With products A
    /// (closed), B (open) and C (the old selection), B is chosen, and C is never checked because
    /// later products skip the test once firstOpen is set.
    /// </summary>
    public void SetWorkSpace(WorkSpace workSpace)
    {
        // Read before Clear, because Clear resets selected to null.
        var oldSelected = selected;
        var firstOpen   = (IProduct)null;

        Clear();
        foreach (var product in workSpace.Products)
        {
            var selector = GetSelector(product);
            var general  = GetGeneral(product);
            var details  = GetDetails(product);
            var help     = GetHelp(product);

            productsPanel.Children.Add(selector);
            if (general != null)
            {
                generalPanel.Children.Add(general);
            }
            if (details != null)
            {
                detailsPanel.Children.Add(details);
            }
            if (help != null)
            {
                helpPanel.Children.Add(help);
            }
            // Dictionary.Add throws if the workspace lists the same product twice.
            controls.Add(product, new Controls(selector, general, details, help));

            if (product is Device d)
            {
                d.StateChange += Device_StateChange;
                // Applies the current state at once, since the entry already exists; this may
                // select an open device, but the final Select call overrides it.
                DeviceStateUpdate(d, d.State());
                d.CommandResponse += Device_CommandResponse;
            }

            if (firstOpen != null) continue;

            if (oldSelected != null && product == oldSelected)
            {
                firstOpen = oldSelected;
            }
            else if (product is Device device && device.State() == Device.States.Open)
            {
                firstOpen = product;
            }
        }
        // With no match this is Select(null), which leaves every element set collapsed.
        Select(firstOpen);
    }

    private void Select(IProduct product)
    {
        selected = product;

        foreach (var control in controls.Values)
        {
            control.SetVisibility(Visibility.Collapsed);
        }

        if (selected == null) return;

        // Throws KeyNotFoundException for a product that is not in controls; selector buttons are
        // not affected here.
        controls[product].SetVisibility(Visibility.Visible);
    }

    public void ProductChanged(IProduct product)
    {
        // Products from outside the current workspace are ignored.
        if (!controls.ContainsKey(product))
        {
            return;
        }
        controls[product].Selector.Content = product.ToString();
    }

    public void Clear()
    {
        // Unsubscribes before controls.Clear, because the keys are the only record of which
        // devices were subscribed.
        foreach (var product in controls.Keys)
        {
            if (product is Device device)
            {
                device.StateChange -= Device_StateChange;
                device.CommandResponse -= Device_CommandResponse;
            }
        }

        controls.Clear();
        productsPanel.Children.Clear();
        generalPanel.Children.Clear();
        detailsPanel.Children.Clear();
        helpPanel.Children.Clear();
        selected = null;
    }

    private void Device_StateChange(Device device, Device.States state)
    {
        // The state is captured with the call, so the queued update applies the value that was
        // reported rather than a re-read one.
        productsPanel.DispatcherQueue.TryEnqueue(() => DeviceStateUpdate(device, state));
    }

    private void DeviceStateUpdate(Device device, Device.States state)
    {
        // we get state changes before finished creating
        if(!controls.ContainsKey(device))
        {
            return;
        }

        controls[device].Selector.Visibility = state == Device.States.Open
                                               ? Visibility.Visible
                                               : Visibility.Collapsed;

        // always set the right panel to an open device if selected disapears
        if (selected == device && state != Device.States.Open)
        {
            // Falls back to the first open device met while enumerating controls, checking the
            // live State() rather than the queued value; if none is open, the selection is
            // cleared.
            foreach (var product in controls.Keys)
            {
                if (product is Device d && d.State() == Device.States.Open)
                {
                    Select(product);
                    return;
                }
            }
            Select(null);
            return;
        }
        
        // set device as selected if nothing is selected and device has opened
        if (selected == null && state == Device.States.Open)
        {
            Select(device);
        }
    }

    private void Device_CommandResponse(Device device, AtCommand command, AtResponse response)
    {
        // Only responses to the model-identification commands AT+GMM and AT+CGMM refresh the
        // selector label; every other response is dropped.
        if (!command.Matches("AT+GMM") && !command.Matches("AT+CGMM")) return;

        productsPanel.DispatcherQueue.TryEnqueue(() => ProductChanged(device));
    }

    private Button GetSelector(IProduct product)
    {
        var button = new Button
        {
            Tag     = "\uE721",
            Content = product.ToString()
        };

        // The style is applied only if it targets Button; otherwise the default button style
        // stays.
        if (buttonStyle != null && buttonStyle.TargetType == typeof(Button))
        {
            button.Style = buttonStyle;
        }
        button.Click += (_,_) => Select(product);

        return button;
    }

    /// <summary>
    /// Returns null for every product, so nothing is added to the general panel and SetVisibility
    /// skips this element.
    /// </summary>
    private FrameworkElement GetGeneral(IProduct product) => null;

    private FrameworkElement GetDetails(IProduct product) => null;

    private FrameworkElement GetHelp(IProduct product)
    {
        if(product is Device device)
        {
            // The manager is bound to the help panel's dispatcher queue and gets the cache before
            // the control subscribes to it; products that are not devices get no help element.
            var manager = device.GetManager<DeviceHelpManager>(helpPanel.DispatcherQueue);
            manager.AssignCache(cache);
            return new DeviceHelpControl { Services = services, Manager = manager };
        }
        return null;
    }

    /// <summary>
    /// Holds one product's elements; SetVisibility skips the null ones and never touches Selector.
    /// </summary>
    private class Controls
    {
        public Controls(Button selector, FrameworkElement general, FrameworkElement details, FrameworkElement help)
        {
            Selector = selector;
            General  = general;
            Details  = details;
            Help     = help;
        }

        public Button           Selector { get; }
        public FrameworkElement General  { get; }
        public FrameworkElement Details  {get; }
        public FrameworkElement Help     { get; }

        public void SetVisibility(Visibility visibility)
        {
            if (General != null)
            {
                General.Visibility = visibility;
            }
            if(Details != null)
            {
                Details.Visibility = visibility;   
            }
            if(Help != null)
            {
                Help.Visibility = visibility;
            }
        }
    }
}
