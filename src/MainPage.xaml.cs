/*
 * Builds a four-level tree of sample items, three children per node, binds it to the tree view and
 * swaps the default drag cue for one rendered from a page resource template. The constructor
 * registers the drag handler before filling and expanding the tree.
 */
namespace TreeViewDragCueSpecial
{
	using System;
	using System.Collections.ObjectModel;
	using System.Windows;
	using System.Windows.Controls;
	using Telerik.Windows;
	using Telerik.Windows.Controls;
	using Telerik.Windows.Controls.DragDrop;

	public partial class MainPage : UserControl
	{
		public MainPage()
		{
			InitializeComponent();

            this.radTreeView.AddHandler(RadDragAndDropManager.DragInfoEvent, new EventHandler<DragDropEventArgs>(this.OnDragInfo));

			radTreeView.ExpandAll();

			var items = new ObservableCollection<DataItem>();
			this.GenerateCollection(items, 4);
			this.radTreeView.ItemsSource = items;
			this.radTreeView.ExpandAll();
		}

        private void OnDragInfo(object sender, DragDropEventArgs e)
        {
            // Only the DragPrepared status builds a cue; other drag-info statuses leave the cue
            // unchanged.
            if (e.Options.Status == DragStatus.DragPrepared)
            {
                var source = e.Options.Source;

                var contentControl = new ContentControl();

                contentControl.Content = source.DataContext;
                contentControl.ContentTemplate = this.Resources["DragCueTemplate"] as DataTemplate;

                e.Options.DragCue = contentControl;
            }
        }

		private void buttonExpand_Click(object sender, RoutedEventArgs e)
		{
			this.radTreeView.ExpandAll();
		}

		public void GenerateCollection(ObservableCollection<DataItem> rootCollection, int levels)
		{
			if (levels == 0)
			{
				return;
			}

			for (int i = 0; i < 3; i++)
			{
				DataItem item = new DataItem()
				{
					Name = "Item " + i
				};

				rootCollection.Add(item);
			}

			// Each new item recurses with one less level, so a starting level of 4 yields 3, 9, 27
			// and 81 items, 120 in all.
			foreach (var item in rootCollection)
			{
				this.GenerateCollection(item.Children, levels - 1);
			}
		}
	}

	public class DataItem
	{
		private string name;
		private ObservableCollection<DataItem> children;

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public ObservableCollection<DataItem> Children
		{
			get { return children; }
			set { children = value; }
		}

		/// <summary>
		/// Starting with an empty Children collection lets the generator add to it without a null
		/// check.
		/// </summary>
		public DataItem()
		{
			this.Children = new ObservableCollection<DataItem>();
		}
	}
}
