using System.ComponentModel;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace s_center2.u_connectXpress
{
    /// <summary>
    /// Base for services, characteristics and descriptors; UUID and description are never null,
    /// since null is stored as "".
    /// </summary>
    public abstract class GattEntry : INotifyPropertyChanged
    {
        /// <summary>
        /// UUID
        /// </summary>
        string uuid;
        public string Uuid
        {
            get => uuid;
            set => Ref.Set(ref uuid, value ?? "", OnPropertyChanged);
        }
        /// <summary>
        /// Description
        /// </summary>
        string description;
        public string Description
        {
            get => description;
            set => Ref.Set(ref description, value ?? "", OnPropertyChanged);
        }

        /// <summary>
        /// Numeric identifier; Used for behind-the-scenes book-keeping as well as referring to
        /// service information for notifications. You cannot set this. A value of -1 is sometimes used
        /// to indicate that the entry is currently _not_ active (which means it can be edited by the user).
        /// </summary>
        public const int UnassignedHandle = -1;
        /// <summary>
        /// Not serialized, so loaded profiles always start unassigned and editable.
        /// </summary>
        int handle;
        [JsonIgnore]
        public int Handle => handle;

        /// <summary>
        /// Indicates whether the entry is editable, i.e. not activated (handle == -1).
        /// </summary>
        [JsonIgnore]
        public bool IsEditable => handle == UnassignedHandle;

        protected GattEntry()
        {
            this.uuid = "";
            this.description = "";
            handle = UnassignedHandle;
        }

        /// <summary>
        /// Assign a handle. Will change IsEditable.
        /// </summary>
        /// <param name="newHandle">new handle</param>
        public void AssignHandle(int newHandle)
        {
            // A handle is only assigned once; a second call is ignored until FreeHandle runs.
            if (handle != UnassignedHandle)
                return;
            handle = newHandle;
            OnPropertyChanged(nameof(Handle));
            OnPropertyChanged(nameof(IsEditable));
        }
        /// <summary>
        /// Free the handle, meaning the entry can be edited again. Will change IsEditable.
        /// </summary>
        public virtual void FreeHandle()
        {
            // Freeing an unassigned entry raises no events.
            if (handle == UnassignedHandle)
                return;
            handle = UnassignedHandle;
            OnPropertyChanged(nameof(Handle));
            OnPropertyChanged(nameof(IsEditable));
        }
        
        
        // Implement INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
            => 
        PropertyChanged?.Invoke (this, new PropertyChangedEventArgs (propertyName));
    }
}
