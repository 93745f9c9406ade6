/*
 * Defines two bindable data classes for the locating feature: Anchor holds ids, a 3D position (x,
 * y, z) and normalized azimuth and elevation, and Area groups anchor ids under a name. Only
 * AreaName and the four state flags go through SetProperty and raise PropertyChanged. The plain
 * auto-properties, such as the coordinates, ids and anchor list, change without notice, so a bound
 * view will not refresh when they are reassigned.
 */
using Microsoft.UI.Xaml.Data;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using Windows.Networking;

namespace s_center2.u_Locate
{
    public class Anchor : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Not initialized, so AreaName reads null until it is first set.
        /// </summary>
        private string areaName;
        private bool isNew,
                     isEdit,
                     isSelected,
                     isLocked;
        public string? area_id { get; set; }
        public string? anchor_id { get; set; }
        public double azimuth_norm { get; set; }
        public double elevation_norm { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public double z { get; set; }

        protected bool SetProperty<T>(ref T field, T newValue,
                                      [CallerMemberName] string? propertyName = null)
        {
            // Uses object.Equals, so assigning the current value returns false and raises nothing.
            // For example, setting IsLocked from false to true raises "IsLocked" and returns true,
            // but setting true again returns false.
            if (!Equals(field, newValue))
            {
                field = newValue;
                // The name comes from CallerMemberName, so each property setter reports its own
                // name without passing it.
                this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                return true;
            }
            return false;
        }

        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;


       
        public string AreaName
        {
            get => areaName;
            set => this.SetProperty(ref areaName, value);
        }

        // Property for IsNew
        public bool IsNew
        {
            get => isNew;
            set => this.SetProperty(ref isNew, value);
        }

        // Property for IsEdit
        public bool IsEdit
        {
            get => isEdit;
            set => this.SetProperty(ref isEdit, value);
        }

        // Property for IsSelected
        public bool IsSelected
        {
            get => isSelected;
            set => this.SetProperty(ref isSelected, value);
        }

        // Property for IsLocked
        public bool IsLocked
        {
            get => isLocked;
            set => this.SetProperty(ref isLocked, value);
        }

    }

    #region Areas

    public class Area : System.ComponentModel.INotifyPropertyChanged
    {
        public string? area_id { get; set; }
        public string? name { get; set; }
        public List<string>? anchors { get; set; }
        /// <summary>
        /// Computed on every read and 0 when anchors is null. Mutating the list raises no change
        /// event, so bindings to this count do not update.
        /// </summary>
        public int numberOfAnchors => anchors?.Count ?? 0;

        private bool isNew,
                     isEdit,
                     isSelected,
                     isLocked;

        /// <summary>
        /// Works the same as Anchor's SetProperty: nothing is raised when the new value equals the
        /// stored one.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T newValue,
                                      [CallerMemberName] string? propertyName = null)
        {
            if (!Equals(field, newValue))
            {
                field = newValue;
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                return true;
            }
            return false;
        }

        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;


        // Property for IsNew
        public bool IsNew
        {
            get => isNew;
            set => this.SetProperty(ref isNew, value);
        }

        // Property for IsEdit
        public bool IsEdit
        {
            get => isEdit;
            set => this.SetProperty(ref isEdit, value);
        }

        // Property for IsSelected
        public bool IsSelected
        {
            get => isSelected;
            set => this.SetProperty(ref isSelected, value);
        }

        // Property for IsLocked
        public bool IsLocked
        {
            get => isLocked;
            set => this.SetProperty(ref isLocked, value);
        }


    }

    #endregion
}
