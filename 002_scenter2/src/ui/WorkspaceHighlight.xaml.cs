/*
 * Card for one saved workspace. Setting WorkSpace shows its name and last time stamp. The Open and
 * Remove buttons raise the matching event, carrying that workspace to the listeners, and do
 * nothing until a workspace is set.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Globalization.DateTimeFormatting;

namespace s_center2.ui
{
    
    public sealed partial class WorkspaceHighlight : UserControl
    {
        private WorkSpace workSpace;

        public WorkspaceHighlight()
        {
            InitializeComponent();
        }

        public WorkSpace WorkSpace
        {
            get => workSpace;
            set
            {
                workSpace = value;
                WorkSpace_Changed();
            }
        }

        private void WorkSpace_Changed()
        {
            // A null workspace leaves the previous title and time on screen.
            if (workSpace == null) return;

            TitleBlock.Text = workSpace.Name;

            // Zero means no recorded time. Other values are Unix milliseconds: 60000 is one minute
            // after the epoch, converted to local time and shown to the minute.
            if (workSpace.TimeStamp == 0) 
                TimeBlock.Text = "Never";
            else
            {
                var timeStamp = DateTimeOffset.FromUnixTimeMilliseconds(workSpace.TimeStamp);
                timeStamp = TimeZoneInfo.ConvertTime(timeStamp,TimeZoneInfo.Local);
                TimeBlock.Text = timeStamp.ToString("yyyy-MM-dd HH:mm");
            }
        }

        public event EventHandler<WorkSpace> Open;
        public event EventHandler<WorkSpace> Remove;

        /// <summary>
        /// With no subscribers, the null-conditional call makes a click do nothing.
        /// </summary>
        private void OnOpen()
        {
            Open?.Invoke(this, workSpace);
        }

        private void OnRemove()
        {
            Remove?.Invoke(this, workSpace);
        }

        private void ButtonOpen_OnClick(object sender, RoutedEventArgs e)
        {
            if (workSpace != null)
                OnOpen();
        }

        private void ButtonRemove_OnClick(object sender, RoutedEventArgs e)
        {
            if (workSpace != null)
                OnRemove();
        }
    }

}
