// Stand-in for GMap.NET.WindowsForms (see README): the map control keeps a centre and a zoom on a
// Web-Mercator plane and draws the overlays' routes and markers on a plain background; it loads no tiles.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms.Markers;

namespace GMap.NET.WindowsForms
{
    public enum MarkerTooltipMode { OnMouseOver, Never, Always }

    public enum HelperLineOptions { DontShow }

    public enum ScaleModes { Integer }

    public class GMapControl : UserControl
    {
        private GMapProvider mapProvider;
        private PointLatLng position;
        private double zoom;
        private Point? dragFrom;

        public GMapControl()
        {
            DoubleBuffered = true;
            MinZoom = 2;
            MaxZoom = 17;
            MarkersEnabled = RoutesEnabled = CanDragMap = true;
            EmptyTileColor = Color.Navy;
            Overlays = new ObservableCollection<GMapOverlay>();
            Overlays.CollectionChanged += (s, e) =>
            {
                foreach (GMapOverlay overlay in Overlays)
                {
                    overlay.Control = this;
                }
                Invalidate();
            };
        }

        public ObservableCollection<GMapOverlay> Overlays { get; private set; }
        public GMapProvider MapProvider { get { return mapProvider; } set { mapProvider = value; Invalidate(); } }
        public PointLatLng Position { get { return position; } set { position = value; Invalidate(); } }
        public int MinZoom { get; set; }
        public int MaxZoom { get; set; }

        /// <summary>Held within MinZoom..MaxZoom.</summary>
        public double Zoom
        {
            get { return zoom; }
            set { zoom = Math.Max(MinZoom, Math.Min(MaxZoom, value)); Invalidate(); }
        }

        public MouseButtons DragButton { get; set; }
        public bool CanDragMap { get; set; }
        public bool MarkersEnabled { get; set; }
        public bool RoutesEnabled { get; set; }
        public Color EmptyTileColor { get; set; }

        // Settings the designer and the map window set; the stand-in keeps them and draws no tiles,
        // polygons, grid or centre mark.
        public float Bearing { get; set; }
        public bool GrayScaleMode { get; set; }
        public bool NegativeMode { get; set; }
        public HelperLineOptions HelperLineOption { get; set; }
        public int LevelsKeepInMemmory { get; set; }
        /// <summary>
        /// No wheel handler reads these, so the mouse wheel never zooms in this stub, unlike
        /// GMap.NET.
        /// </summary>
        public bool MouseWheelZoomEnabled { get; set; }
        public MouseWheelZoomType MouseWheelZoomType { get; set; }
        public bool PolygonsEnabled { get; set; }
        public int RetryLoadTile { get; set; }
        public ScaleModes ScaleMode { get; set; }
        public Color SelectedAreaFillColor { get; set; }
        public bool ShowTileGridLines { get; set; }
        public bool ShowCenter { get; set; }

        /// <summary>Centres the map on a place from the gazetteer; false when it is not there.</summary>
        public bool SetPositionByKeywords(string keys)
        {
            // This stub looks places up through Gazetteer only. GMap.NET instead asks the map
            // provider's geocoder, which normally needs a network connection.
            PointLatLng? point = Gazetteer.Find(keys);
            if (point.HasValue)
            {
                Position = point.Value;
            }
            return point.HasValue;
        }

        public PointLatLng FromLocalToLatLng(int x, int y)
        {
            double[] centre = ToPixel(Position);
            return FromPixel(centre[0] - Width / 2.0 + x, centre[1] - Height / 2.0 + y);
        }

        /// <summary>Centres the route and takes the largest zoom at which all of it is in view.</summary>
        public bool ZoomAndCenterRoute(MapRoute route)
        {
            if (route.Points.Count == 0)
            {
                return false;
            }
            for (int z = MaxZoom; z >= MinZoom; z--)
            {
                Zoom = z;
                double[][] pixels = route.Points.Select(ToPixel).ToArray();
                double minX = pixels.Min(p => p[0]), maxX = pixels.Max(p => p[0]);
                double minY = pixels.Min(p => p[1]), maxY = pixels.Max(p => p[1]);
                if ((maxX - minX <= Width && maxY - minY <= Height) || z == MinZoom)
                {
                    Position = FromPixel((minX + maxX) / 2, (minY + maxY) / 2);
                    break;
                }
            }
            return true;
        }

        public Image ToImage()
        {
            Bitmap image = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                Draw(g);
            }
            return image;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (CanDragMap && e.Button == DragButton)
            {
                dragFrom = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragFrom.HasValue)
            {
                double[] centre = ToPixel(Position);
                Position = FromPixel(centre[0] - (e.X - dragFrom.Value.X), centre[1] - (e.Y - dragFrom.Value.Y));
                dragFrom = e.Location;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragFrom = null;
        }

        private void Draw(Graphics g)
        {
            g.Clear(EmptyTileColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (GMapOverlay overlay in Overlays)
            {
                foreach (GMapRoute route in overlay.Routes.Where(r => RoutesEnabled && r.Points.Count > 1))
                {
                    g.DrawLines(route.Stroke, route.Points.Select(FromLatLngToLocal).ToArray());
                }
            }
            foreach (GMapMarker marker in Overlays.SelectMany(o => o.Markers).Where(m => MarkersEnabled && m.IsVisible))
            {
                PointF p = FromLatLngToLocal(marker.Position);
                using (Brush brush = new SolidBrush(marker.Color))
                {
                    // Every marker is drawn as a 12-pixel circle in its colour, while GMap.NET's
                    // GMarkerGoogle draws a pin bitmap.
                    g.FillEllipse(brush, p.X - 6, p.Y - 6, 12, 12);
                }
                g.DrawEllipse(Pens.Black, p.X - 6, p.Y - 6, 12, 12);
                // Only tooltips in Always mode are drawn. GMap.NET also shows OnMouseOver tooltips
                // on hover, which this stub never does.
                if (marker.ToolTipMode == MarkerTooltipMode.Always && !string.IsNullOrEmpty(marker.ToolTipText))
                {
                    SizeF size = g.MeasureString(marker.ToolTipText, Font);
                    g.FillRectangle(Brushes.White, p.X + 10, p.Y - 10, size.Width, size.Height);
                    g.DrawString(marker.ToolTipText, Font, Brushes.Black, p.X + 10, p.Y - 10);
                }
            }
            if (MapProvider != null)
            {
                g.DrawString(MapProvider.Name, Font, Brushes.White, 4, Height - 20);
            }
        }

        private PointF FromLatLngToLocal(PointLatLng point)
        {
            double[] centre = ToPixel(Position);
            double[] pixel = ToPixel(point);
            return new PointF((float)(pixel[0] - centre[0] + Width / 2.0), (float)(pixel[1] - centre[1] + Height / 2.0));
        }

        private double[] ToPixel(PointLatLng point)
        {
            double sin = Math.Sin(Math.Max(-85.05, Math.Min(85.05, point.Lat)) * Math.PI / 180);
            double size = 256 * Math.Pow(2, Zoom);
            return new[] { (point.Lng + 180) / 360 * size, (0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * size };
        }

        private PointLatLng FromPixel(double x, double y)
        {
            double size = 256 * Math.Pow(2, Zoom);
            return new PointLatLng(Math.Atan(Math.Sinh(Math.PI * (1 - 2 * y / size))) * 180 / Math.PI, x / size * 360 - 180);
        }
    }

    public class GMapOverlay
    {
        public GMapOverlay(string id)
        {
            Id = id;
            Markers = new ObservableCollection<GMapMarker>();
            Routes = new ObservableCollection<GMapRoute>();
            Markers.CollectionChanged += (s, e) =>
            {
                foreach (GMapMarker marker in Markers)
                {
                    marker.Overlay = this;
                }
                Refresh();
            };
            Routes.CollectionChanged += (s, e) => Refresh();
        }

        public string Id { get; private set; }
        public ObservableCollection<GMapMarker> Markers { get; private set; }
        public ObservableCollection<GMapRoute> Routes { get; private set; }
        internal GMapControl Control { get; set; }

        public void Clear()
        {
            Markers.Clear();
            Routes.Clear();
        }

        internal void Refresh()
        {
            if (Control != null)
            {
                Control.Invalidate();
            }
        }
    }

    public class GMapRoute : MapRoute
    {
        public GMapRoute(System.Collections.Generic.IEnumerable<PointLatLng> points, string name) : base(points, name)
        {
            Stroke = new Pen(Color.Blue, 3);
        }

        public Pen Stroke { get; set; }
    }

    public class GMapMarker : IDisposable
    {
        private PointLatLng position;
        private string toolTipText;
        private bool isVisible = true;

        public GMapMarker(PointLatLng position)
        {
            this.position = position;
        }

        public PointLatLng Position { get { return position; } set { position = value; Refresh(); } }
        public string ToolTipText { get { return toolTipText; } set { toolTipText = value; Refresh(); } }
        public MarkerTooltipMode ToolTipMode { get; set; }
        public bool IsVisible { get { return isVisible; } set { isVisible = value; Refresh(); } }
        internal GMapOverlay Overlay { get; set; }
        internal virtual Color Color { get { return Color.Red; } }

        /// <summary>
        /// This stub releases nothing.
        /// </summary>
        public void Dispose()
        {
        }

        private void Refresh()
        {
            if (Overlay != null)
            {
                Overlay.Refresh();
            }
        }
    }
}

namespace GMap.NET.WindowsForms.Markers
{
    public enum GMarkerGoogleType { blue, green, yellow }

    public class GMarkerGoogle : GMapMarker
    {
        public GMarkerGoogle(PointLatLng position, GMarkerGoogleType type) : base(position)
        {
            Type = type;
        }

        public GMarkerGoogleType Type { get; private set; }

        internal override Color Color { get { return Color.FromName(Type.ToString()); } }
    }
}
