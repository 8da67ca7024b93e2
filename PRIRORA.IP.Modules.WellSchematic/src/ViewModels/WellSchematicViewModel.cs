/*
 * Turns an XML string of CompletionItem elements into items with pixel rectangles for a schematic
 * of a given width and height that covers the depth window from Top to Bottom. Setting the data,
 * Width or Height reruns ProcessPositions, which reloads every item from the XML through LoadData,
 * drops items outside the window and recomputes pixel positions. Top and Bottom only store their
 * values, so a change there takes effect on the next reload. Items are nested by outer diameter: a
 * larger OD gets a smaller left offset and a wider box.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;

namespace PRIRORA.IP.Modules.WellSchematic.ViewModels
{
    public class CompletionItem
    {
        public string Type { get; set; }
        public double Top { get; set; }
        public double Bottom { get; set; }
        public double OD { get; set; }
        public double ID { get; set; }
        public string Name { get; set; }
        public int PixelTop { get; set; }
        public int PixelLeft { get; set; }
        public int PixelWidth { get; set; }
        public int PixelHeight { get; set; }
    }

    public class WellSchematicViewModel : NotificationObject
    {
        ObservableCollection<CompletionItem> _completionItems;
        private double _width;
        private double _height;
        private double _top;
        private double _bottom;
        private string _completionData;

        public WellSchematicViewModel()
            : this("", 0, 0, 0, 0)
        {
        }

        public WellSchematicViewModel(string completionData, double top, double bottom, double width, double height)
        {
            _completionData = completionData;
            _top = top;
            _bottom = bottom;
            _width = width;
            _height = height;
            ProcessPositions();
        }

        public ObservableCollection<CompletionItem> CompletionItems
        {
            get { if (_completionItems == null) _completionItems = new ObservableCollection<CompletionItem>(); return _completionItems; }
            set { _completionItems = value; RaisePropertyChanged(() => CompletionItems); }
        }

        public string CompletionData
        {
            get { return _completionData; }
            set
            {
                _completionData = value;
                ProcessPositions();
            }
        }

        public double Width
        {
            get { return _width; }
            set
            {
                _width = value;
                ProcessPositions();
            }
        }

        public double Height
        {
            get { return _height; }
            set
            {
                _height = value;
                ProcessPositions();
            }
        }

        public double Top
        {
            get { return _top; }
            set
            {
                _top = value;
            }
        }

        public double Bottom
        {
            get { return _bottom; }
            set
            {
                _bottom = value;
            }
        }

        void ProcessPositions()
        {
            LoadData();

            var i = 1;
            // Ranks each distinct OD, largest first, from 1; the captured counter advances as
            // ToArray runs. ODs 9.625, 7, 9.625, 4.5 give ranks 1, 2 and 3 for 9.625, 7 and 4.5.
            // Ranks are taken before out-of-window items are removed, so their ODs still take a
            // rank.
            var sortedOds = _completionItems.OrderByDescending(x => x.OD).Select(x => x.OD).Distinct().Select(d => new { index = i++, od = d }).ToArray();
            var numberOfSortedOds = sortedOds.Count();

            // Pixels per depth unit: Top 100, Bottom 200 and Height 500 give 5. With Top equal to
            // Bottom, as in the parameterless constructor, this double division yields infinity or
            // NaN instead of throwing.
            var heightRatio = _height / (_bottom - _top);
            // Splits the width into 2*(n+1) equal columns for n distinct ODs: width 400 with 3 ODs
            // gives 50 per column.
            var widthRatio = _width / ((numberOfSortedOds + 1) * 2);

            //remove data that falls outside the current window
            var itemsToRemove = new Collection<CompletionItem>();
            foreach (var item in _completionItems)
            {
                // Keeps an item that overlaps the window, meaning it starts before the window's
                // Bottom and ends at or after its Top.
                if ((item.Top < _bottom) && (item.Bottom >= _top)) continue;
                itemsToRemove.Add(item);
            }
            // Removal happens in a second pass because removing from the collection while
            // enumerating it throws.
            foreach (var item in itemsToRemove)
            {
                this._completionItems.Remove(item);
            }

            foreach (var item in _completionItems)
            {
                // The match always exists, since the ranks were built from these same items.
                var sortedOd = sortedOds.Where(d => d.od == item.OD).First();
                item.PixelTop = (int)((item.Top - _top) * heightRatio);
                // Rank k starts k columns in and is 2*(n+1-k) columns wide, so every box is
                // centred. With 50 per column and n=3, rank 1 spans 50 to 350 and rank 3 spans 150
                // to 250.
                item.PixelLeft = (int)(widthRatio * sortedOd.index);
                item.PixelWidth = (int)(widthRatio * ((numberOfSortedOds + 1 - sortedOd.index) * 2));
                // Height is the rounded bottom pixel minus the rounded top pixel, so adjacent
                // items share an edge. At ratio 5, an item from 120 to 150 under a Top of 100 gets
                // PixelTop 100 and PixelHeight 150.
                item.PixelHeight = (int)((item.Bottom - _top) * heightRatio) - item.PixelTop;

            }
        }



        void LoadData()
        {
            // An empty string, malformed XML, a missing attribute or a number that double.Parse
            // rejects under the current culture leaves this null, so the list ends up empty.
            IEnumerable<CompletionItem> items = null;
            try
            {
                var reader = XDocument.Parse(_completionData);
                // The query is run here, so a missing attribute or a bad number also throws
                // inside this try.
                items = reader.Descendants("CompletionItem").Select(c =>
                      (new CompletionItem
                      {
                          Type = c.Attribute("Type").Value,
                          Top = double.Parse(c.Attribute("Top").Value),
                          Bottom = double.Parse(c.Attribute("Bottom").Value),
                          OD = double.Parse(c.Attribute("OD").Value),
                          ID = double.Parse(c.Attribute("ID").Value),
                          Name = c.Attribute("Name").Value,
                      })
                 ).ToList();
            }
            catch
            {

            }

            // The same collection instance is reused, so bound views receive Clear and Add
            // notifications.
            if (_completionItems == null) _completionItems = new ObservableCollection<CompletionItem>();
            _completionItems.Clear();

            if (items != null)
            {
                foreach (var item in items)
                {
                    _completionItems.Add(item);
                }
            }

            RaisePropertyChanged(() => CompletionItems);
        }
    }
}
