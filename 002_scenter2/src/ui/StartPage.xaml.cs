/*
 * Home page: one WorkspaceHighlight card per workspace of the store (newest first), a way to make
 * a new workspace, and the news feed. The list is rebuilt on every change of the store, which
 * includes renames and open time stamps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Newtonsoft.Json;
using Windows.System;

namespace s_center2.ui
{
    public sealed partial class StartPage : UserControl
    {
        /// <summary>
        /// The address App serves the bundled news for.
        /// </summary>
        private const string NewsUrl = "https://welranix.com/api/s-center2/news";

        private WorkSpaceStore workSpaceStore;

        public StartPage()
        {
            InitializeComponent();
        }

        public WorkSpaceStore WorkSpaceStore
        {
            get => workSpaceStore;
            set
            {
                if (workSpaceStore != null)
                    workSpaceStore.Changed -= WorkSpaceStore_Changed;
                workSpaceStore = value;
                if (workSpaceStore != null)
                    workSpaceStore.Changed += WorkSpaceStore_Changed;
                UpdateWorkSpaceList();
            }
        }

        /// <summary>
        /// Raised with the workspace to open, from a card or for a new workspace.
        /// </summary>
        public event EventHandler<WorkSpace> Open;

        /// <summary>
        /// Shows the news items; an empty or unreadable feed shows none. Links open in the browser.
        /// </summary>
        public async void LoadNewsFrom(IWebService webService, IBrowser browser)
        {
            var content = await webService.Get(NewsUrl);
            List<NewsObject> news;
            try
            {
                news = JsonConvert.DeserializeObject<List<NewsObject>>(Utf8.GetString(content, false)) ?? new List<NewsObject>();
            }
            catch
            {
                news = new List<NewsObject>();
            }
            NewsList.Children.Clear();
            foreach (var item in news)
            {
                var article = new NewsArticle { NewsObject = item };
                article.LinkClicked += link => browser.Visit(link);
                NewsList.Children.Add(article);
            }
        }

        private void WorkSpaceStore_Changed(WorkSpaceStore store)
        {
            UpdateWorkSpaceList();
        }

        private void UpdateWorkSpaceList()
        {
            WorkSpaceList.Children.Clear();
            if (workSpaceStore == null)
                return;
            foreach (var workSpace in workSpaceStore.WorkSpaces.OrderByDescending(w => w.TimeStamp))
            {
                var card = new WorkspaceHighlight { WorkSpace = workSpace };
                card.Open += (_, ws) => Open?.Invoke(this, ws);
                card.Remove += (_, ws) => workSpaceStore.RemoveWorkSpace(ws);
                WorkSpaceList.Children.Add(card);
            }
        }

        /// <summary>
        /// Adds a workspace with the typed name (or a numbered default name) and opens it.
        /// </summary>
        private void NewWorkSpace()
        {
            if (workSpaceStore == null)
                return;
            var name = TextBoxNewWorkSpace.Text.Trim();
            if (name.Length == 0)
                name = $"Workspace {workSpaceStore.WorkSpaces.Count + 1}";
            TextBoxNewWorkSpace.Text = "";
            var workSpace = new WorkSpace(name);
            workSpaceStore.AddWorkSpace(workSpace);
            Open?.Invoke(this, workSpace);
        }

        private void ButtonNewWorkSpace_OnClick(object sender, RoutedEventArgs e)
        {
            NewWorkSpace();
        }

        private void TextBoxNewWorkSpace_OnKeyUp(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key == VirtualKey.Enter)
                NewWorkSpace();
        }
    }
}
