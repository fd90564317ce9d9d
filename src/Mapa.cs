/*
 * Runs a map window in which the user computes a driving route between a start and a destination,
 * each typed as a place name or as "lat;lng", and places start, destination and extra markers
 * through a right-click menu. Everything drawn lives in map overlays found by Id: "droga" holds
 * the computed route with its two markers, "poczatek" and "koniec" hold standalone start and end
 * markers, and each extra marker gets its own overlay named by a running counter. The cursor
 * position is kept only as text in the fourth status label; the menu handlers read it back with
 * stringToPointLatLng, so MouseMove must have run before any menu action. wyznaczTrase picks the
 * routing provider and button1_Click draws its result, fills the status labels and can write the
 * distance into the caller's text box. Closing only hides the form, after saving a PNG snapshot of
 * the map.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms.Markers;
using System.IO;
using GMap.NET;
using GMap.NET.WindowsForms;

namespace CzasPracyKierowcy
{
    public partial class Mapa : Form
    {
        /// <summary>
        /// Caller's text box that receives the route distance in km; may be null, in which case the
        /// distance is only shown on the map and status bar.
        /// </summary>
        private TextBox tb;
        private ContextMenuStrip CMS;
        private MessageBox msg = new MessageBox();
        /// <summary>
        /// Names of the extra periods from the database, each becoming an item in the "extra point"
        /// submenu and the tooltip of the marker it places.
        /// </summary>
        private List<String> nazwy;
        /// <summary>
        /// Index of the last accepted map provider, used to undo a provider change the user
        /// declines.
        /// </summary>
        private int wybranaMapa;
        /// <summary>
        /// Counter that names each extra-marker overlay "0", "1", "2" and so on, keeping those Ids
        /// apart from "poczatek", "koniec" and "droga".
        /// </summary>
        private int surogat;
        /// <summary>
        /// mapa must be a valid index into the provider combo (0 Bing, 1 Google, 2 OpenStreetMap);
        /// it is set before Load so Mapa_Load picks the matching tile provider.
        /// </summary>
        public Mapa(TextBox tb, int mapa, Baza bazaDanych)
        {
            FormClosing += Mapa_Closing;
            InitializeComponent();
            this.cbDostawcaMap.SelectedIndex = mapa;
            this.wybranaMapa = mapa;
            this.tb = tb;
            ToolTip tool = new ToolTip();
            tool.SetToolTip(this.textBox1, "Parametry punktu początkowego i docelowego muszą być ujednolicone (łańcuch znaków lub współrzędne geograficzne)");
            tool.SetToolTip(this.textBox2, "Parametry punktu początkowego i docelowego muszą być ujednolicone (łańcuch znaków lub współrzędne geograficzne)");
            this.nazwy = bazaDanych.zwrocNazwyDodatkowychOkresow();
        }

        /// <summary>
        /// Configures the map and builds the context menu; the menu needs nazwy, which the
        /// constructor has already loaded.
        /// </summary>
        private void Mapa_Load(object sender, EventArgs e)
        {
            // The form's designed size is 1033x609; on a smaller primary screen the window is
            // maximized instead.
            if ((this.Size.Width > Screen.PrimaryScreen.Bounds.Width) || (this.Size.Height > Screen.PrimaryScreen.Bounds.Height))
            {
                this.WindowState = FormWindowState.Maximized;
            }
            
            // These indices follow the order of the combo items;
            // cbDostawcaMap_SelectionChangeCommitted repeats the same mapping.
            if (this.cbDostawcaMap.SelectedIndex == 0)
            {
                this.gMapControl1.MapProvider = GMapProviders.BingHybridMap;
            }
            else if (this.cbDostawcaMap.SelectedIndex == 1)
            {
                this.gMapControl1.MapProvider = GMapProviders.GoogleHybridMap;
            }
            else if (this.cbDostawcaMap.SelectedIndex == 2)
            {
                this.gMapControl1.MapProvider = GMapProviders.OpenStreetMapQuestHybrid;
            }


            this.gMapControl1.SetPositionByKeywords("Polska");
            this.gMapControl1.DragButton = MouseButtons.Left;
            this.gMapControl1.MouseWheelZoomType = MouseWheelZoomType.MousePositionAndCenter;
            // This mode is set on the shared GMaps instance, so it applies to every map control in
            // the process, not only this one.
            GMap.NET.GMaps.Instance.Mode = AccessMode.ServerOnly;
            // The designer leaves MinZoom and MaxZoom at 2; these widen the range to 1..20, the
            // same range as trackBar1, and zoom 5 matches the slider's starting value.
            this.gMapControl1.MinZoom = 1;
            this.gMapControl1.MaxZoom = 20;
            this.gMapControl1.RoutesEnabled = true;
            this.gMapControl1.Zoom = 5;



            CMS = new ContextMenuStrip();
            ToolStripMenuItem itemPoczatek = new ToolStripMenuItem("Ustaw jako punkt początkowy");
            itemPoczatek.ShortcutKeys = Keys.P | Keys.Control;
            itemPoczatek.Click += ustawPoczatkowe;

            ToolStripMenuItem itemKoniec = new ToolStripMenuItem("Ustaw jako punkt docelowy");
            itemKoniec.ShortcutKeys = Keys.K | Keys.Control;
            itemKoniec.Click += ustawKoncowe;

            ToolStripMenuItem itemDodatkowy = new ToolStripMenuItem("Ustaw jako punkt dodatkowy");
            // Only the first ten period names get Ctrl+0..Ctrl+9 shortcuts; further names are
            // added without one.
            Keys[] klawisze = new Keys[10] {Keys.D0, Keys.D1, Keys.D2, Keys.D3, Keys.D4, Keys.D5, Keys.D6, Keys.D7, Keys.D8, Keys.D9};
            for(int i = 0; i < this.nazwy.Count; i++)
            {
                ToolStripMenuItem itemTmp = new ToolStripMenuItem(this.nazwy[i]);
                if (i < 10)
                {
                    itemTmp.ShortcutKeys = Keys.Control | klawisze[i];
                }
                itemTmp.Click += ustawDodatkowy;
                itemDodatkowy.DropDownItems.Add(itemTmp);
            }
            ToolStripMenuItem itemInny = new ToolStripMenuItem("Inny");
            itemInny.ShortcutKeys = Keys.I | Keys.Control;
            itemInny.Click += ustawDodatkowy;
            itemDodatkowy.DropDownItems.Add(itemInny);
            
            ToolStripMenuItem itemWyczysc = new ToolStripMenuItem("Wyczyść mapę");
            itemWyczysc.ShortcutKeys = Keys.W | Keys.Control;
            itemWyczysc.Click += wyczyscMape;

            ToolStripMenuItem itemUsun = new ToolStripMenuItem("Usuń znacznik");
            // The Name is what dostepDoOpcjiUsun uses to look the item up in CMS.Items, so the two
            // strings must stay equal.
            itemUsun.Name = "Usuń znacznik";
            itemUsun.ShortcutKeys = Keys.U | Keys.Control;
            itemUsun.Click += usunZnacznik;

            CMS.Items.AddRange(new ToolStripItem[] { itemPoczatek, itemKoniec, itemDodatkowy, itemUsun, itemWyczysc});

            this.gMapControl1.ContextMenuStrip = CMS;
            // The remove item is re-evaluated each time the mouse enters the open menu, using the
            // cursor position last written to the status label.
            this.gMapControl1.ContextMenuStrip.MouseEnter+= dostepDoOpcjiUsun;
            this.gMapControl1.ShowCenter = false;

            
        }

        /// <summary>
        /// Enables "Usuń znacznik" only when an extra marker lies near the cursor position kept in
        /// the status label.
        /// </summary>
        private void dostepDoOpcjiUsun(Object sender, EventArgs e)
        {
            if (kliknietoMarker(stringToPointLatLng(toolStripStatusLabel4.Text.Replace("Współrzędne kursora: ", ""))))
            {
                this.CMS.Items["Usuń znacznik"].Enabled = true;
                return;
            }
            this.CMS.Items["Usuń znacznik"].Enabled = false;
            return;
        }

       /// <summary>
       /// Returns a route, or null when none was found. Bing and Google route by the typed names
       /// when both points failed to parse as coordinates, and by coordinates otherwise;
       /// OpenStreetMap accepts coordinates only.
       /// </summary>
       private GMap.NET.MapRoute wyznaczTrase(PointLatLng poczatkowa, PointLatLng koncowa, String start, String end)
        {
            GMap.NET.MapRoute route;
            // For example, "Warszawa" and "Kraków" both fail to parse, so both points stay default
            // and Bing is asked to route by name.
            if (this.cbDostawcaMap.SelectedIndex == 0)
            {
                if (poczatkowa.IsEmpty && koncowa.IsEmpty)
                {
                    route = BingHybridMapProvider.Instance.GetRoute(start, end, false, false, 15);
                }
                else
                {
                    route = BingHybridMapProvider.Instance.GetRoute(poczatkowa, koncowa, false, false, 15);
                }

            }
            else if (this.cbDostawcaMap.SelectedIndex == 1)
            {
                GMap.NET.GDirections directions;
                if (poczatkowa.IsEmpty && koncowa.IsEmpty)
                {
                    GMapProviders.GoogleMap.GetDirections(out directions, start, end, false, false, false, false, false);
                   
                }
                else
                {
                    GMapProviders.GoogleMap.GetDirections(out directions, poczatkowa, koncowa, false, false, false, false, false);
                }
                // The Google directions are wrapped in a GMapRoute so every branch returns a
                // MapRoute with Points, From, To and Distance, or null when no directions came back.
                route = directions == null ? null : new GMap.NET.WindowsForms.GMapRoute(directions.Route, "Trasa");

            }
            else
            {
                // Without coordinates OpenStreetMap cannot route, so the user is told and null is
                // returned, which also makes the caller show its own error.
                if (poczatkowa.IsEmpty && koncowa.IsEmpty)
                {
                    msg.error("OpenStreetMap umożliwia wyznaczenie trasy wyłącznie po współrzędnych geograficznych.");
                    route = null;
                }
                else
                {
                    route = OpenStreetMapProvider.Instance.GetRoute(poczatkowa, koncowa, false, false, 15);
                }
                
              
            }
                return route;
        }
        /// <summary>
        /// Also called with null arguments from ustawPoczatkowe and ustawKoncowe, so it must not
        /// rely on sender or e.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            PointLatLng poczatek = new PointLatLng();
            PointLatLng koniec = new PointLatLng();


            string start = this.textBox1.Text;
            string end = this.textBox2.Text;
            poczatek = stringToPointLatLng(start);
            koniec = stringToPointLatLng(end);

            // Names are passed alongside the parsed points so wyznaczTrase can fall back to
            // routing by name.
            GMap.NET.MapRoute route = wyznaczTrase(poczatek, koniec, start, end);
            if(route != null)
            {
                try
                {
                   // From and To are nullable; reading Value when the provider left one empty
                   // throws, and the catch below reports it as a failed route.
                   this.toolStripStatusLabel2.Text = "Współrzędne punktu początkowego: " + route.From.Value.Lat + "; " + route.From.Value.Lng;
                   this.toolStripStatusLabel3.Text = "Współrzędne punktu docelowego: " + route.To.Value.Lat + "; " + route.To.Value.Lng;

                   //dodanie trasy do ogólnego punktu
                   GMapRoute r = new GMapRoute(route.Points, "Trasa");
                   r.Stroke.Width = 5;
                   r.Stroke.Color = Color.Black;

                    //usuanie ewetualnych kursorów z poprzednich robót
                    usunZnaczniki("koniec");
                    // The standalone start and end markers are cleared because the route overlay
                    // gets its own start and end markers below.
                    usunZnaczniki("poczatek");
                    // Reuses the existing "droga" overlay, already cleared by this lookup, or adds
                    // a new one when none exists yet.
                    int numerTrasy = wyszukajNumerUzytejTrasy();
                    GMapOverlay overlay;
                    if (numerTrasy == -1)
                    {
                         overlay= new GMapOverlay("droga");
                        this.gMapControl1.Overlays.Add(overlay);
                    }
                    else
                    {
                         overlay = this.gMapControl1.Overlays[numerTrasy];
                    }

                    overlay.Routes.Add(r);

                    gMapControl1.ZoomAndCenterRoute(r);



                    // The yellow start and green end marker colours match the ones used by
                    // ustawPoczatkowe and ustawKoncowe.
                    overlay.Markers.Add(new GMarkerGoogle(r.From.Value, GMarkerGoogleType.yellow));
                    overlay.Markers[overlay.Markers.Count - 1].ToolTipText = "Punkt początkowy";
                    overlay.Markers[overlay.Markers.Count - 1].ToolTipMode = MarkerTooltipMode.Always;


                    overlay.Markers.Add(new GMarkerGoogle(r.To.Value, GMarkerGoogleType.green));
                    overlay.Markers[overlay.Markers.Count - 1].ToolTipText = "Punkt docelowy (" + Math.Round(r.Distance, 2) + " km od lokalizacji początkowej)";
                    overlay.Markers[overlay.Markers.Count - 1].ToolTipMode = MarkerTooltipMode.Always;


                    // Keeps the slider in step with the zoom chosen by ZoomAndCenterRoute, which
                    // stays inside the 1..20 range set in Mapa_Load.
                    this.trackBar1.Value = (int)this.gMapControl1.Zoom;

                    this.toolStripStatusLabel1.Text = "Wyznaczona odległość: " + Math.Round(r.Distance, 2) + " km";
                    if (this.tb != null)
                    {
                        // A value already typed in the main window is overwritten only after the
                        // user confirms; an empty box is filled straight away.
                        if (this.tb.Text.Length > 0)
                        {
                            if (this.msg.pytanie("Nadpisać wartość parametru 'odległość do celu' wpisanego w głównym oknie programu?") == DialogResult.Yes)
                            {
                                this.tb.Text = Math.Round(r.Distance, 2).ToString();
                            }
                        }
                        else
                        {
                            this.tb.Text = Math.Round(r.Distance, 2).ToString();
                        }

                    }
                }
                catch(Exception)
                {
                    msg.error("Nie udało się wyznaczyć trasy. Sprawdź wpisane współrzędne.");
                }
            }
            else
            {
                this.msg.error("Nie udało się wyznaczyć trasy. Sprawdź wpisane współrzędne.");
            }
        }

        /// <summary>
        /// The slider's 1..20 range maps directly onto the map's zoom level.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            this.gMapControl1.Zoom = trackBar1.Value;
        }

        /// <summary>
        /// Double-click only zooms in, one level per click, and does nothing once the slider
        /// reaches 20.
        /// </summary>
        private void gMapControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The slider is incremented first and the map takes its value, so the two stay equal.
            if (trackBar1.Value < trackBar1.Maximum)
            {
                trackBar1.Value++;
                this.gMapControl1.Zoom = trackBar1.Value;
            }
        }

        /// <summary>
        /// Returns the index of the first overlay with Id "droga", or -1 if there is none. The
        /// found overlay is cleared here, so calling this also wipes the previous route and its
        /// markers.
        /// </summary>
        private int wyszukajNumerUzytejTrasy()
        {
            int uzyta = -1;
            for(int i = 0; i < this.gMapControl1.Overlays.Count; i++)
            {
                if (this.gMapControl1.Overlays[i].Id == "droga")
                {
                    this.gMapControl1.Overlays[i].Clear();
                    uzyta = i;
                    break;
                }
            }
            return uzyta;
        }

        /// <summary>
        /// This label is the only place the cursor position is kept; the menu handlers parse it
        /// back, so its format ("lat; lng", rounded to 4 decimals) must stay parseable by
        /// stringToPointLatLng.
        /// </summary>
        private void gMapControl1_MouseMove(object sender, MouseEventArgs e)
        {
            this.toolStripStatusLabel4.Text = "Współrzędne kursora: " + Math.Round(this.gMapControl1.FromLocalToLatLng(e.X, e.Y).Lat, 4) + "; " + Math.Round(this.gMapControl1.FromLocalToLatLng(e.X, e.Y).Lng, 4);

        }

        /// <summary>
        /// A marker counts as hit when both its coordinates are within 0.3 degrees of the point;
        /// e.g. a marker at 52.0; 21.0 matches a cursor at 52.25; 21.1. Only extra-marker overlays
        /// count, because start, end and route markers cannot be removed.
        /// </summary>
        private Boolean kliknietoMarker(PointLatLng punkt)
        {
            for(int i = 0; i < this.gMapControl1.Overlays.Count; i++)
            {
                for (int l = 0; l < this.gMapControl1.Overlays[i].Markers.Count; l++)
                {
                    if ((this.gMapControl1.Overlays[i].Markers[l].Position.Lat <= (punkt.Lat + 0.3)) && (this.gMapControl1.Overlays[i].Markers[l].Position.Lat >= (punkt.Lat - 0.3)) && (this.gMapControl1.Overlays[i].Markers[l].Position.Lng <= (punkt.Lng + 0.3)) && (this.gMapControl1.Overlays[i].Markers[l].Position.Lng >= (punkt.Lng - 0.3)))
                    {
                        if ((this.gMapControl1.Overlays[i].Id != "poczatek") && (this.gMapControl1.Overlays[i].Id != "koniec") && (this.gMapControl1.Overlays[i].Id != "droga"))
                        {
                            return true;
                        }

                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sets the start to the cursor position; if a destination is already typed, a full route
        /// is computed, otherwise a standalone start marker is placed.
        /// </summary>
        private void ustawPoczatkowe(Object sender, EventArgs e)
        {
            this.textBox1.Text = this.toolStripStatusLabel4.Text.Replace("Współrzędne kursora: ", "");
            this.toolStripStatusLabel2.Text = "Współrzędne punktu początkowego: " + this.textBox1.Text;

            if (textBox2.Text.Length != 0)
            {
                button1_Click(null, null);
            }
            else
            {
                // Only the markers are cleared, so a fresh "poczatek" overlay is added below for
                // the new marker.
                usunZnaczniki("poczatek");

                GMapOverlay overlay = new GMapOverlay("poczatek");
                this.gMapControl1.Overlays.Add(overlay);

                overlay.Markers.Add(new GMarkerGoogle(stringToPointLatLng(this.textBox1.Text), GMarkerGoogleType.yellow));
                overlay.Markers[overlay.Markers.Count - 1].ToolTipText = "Punkt początkowy";
                overlay.Markers[overlay.Markers.Count - 1].ToolTipMode = MarkerTooltipMode.Always;
            }
            
            // Distances on the other markers are recomputed from the new start in both cases.
            wypelnijOdleglosciWPunktachDodatkowych(stringToPointLatLng(this.textBox1.Text));
        }

        /// <summary>
        /// For every marker outside "poczatek" overlays, asks for a route from the start and writes
        /// its distance into the tooltip. Each marker costs one routing request, and any failure,
        /// including a null route, leaves that tooltip unchanged.
        /// </summary>
        private void wypelnijOdleglosciWPunktachDodatkowych(PointLatLng poczatek)
        {
                GMap.NET.MapRoute route = null;
                String[] separator = { " (" };
                for (int i = 0; i < this.gMapControl1.Overlays.Count; i++)
                {
                    for (int l = 0; l < this.gMapControl1.Overlays[i].Markers.Count; l++)
                    {
                       
                        if (this.gMapControl1.Overlays[i].Id != "poczatek")
                        {
                            try
                            {
                                route = wyznaczTrase(poczatek, this.gMapControl1.Overlays[i].Markers[l].Position, "","");

                                // Splitting on " (" strips an earlier distance suffix: "Postój
                                // (12.5 km od lokalizacji początkowej)" becomes "Postój", and the
                                // new distance is appended to that.
                                String[] tmp = this.gMapControl1.Overlays[i].Markers[l].ToolTipText.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                                

                                // No parts appear only for an empty tooltip, which then just
                                // receives the suffix.
                                if (tmp.Length == 0)
                                {
                                   
                                    this.gMapControl1.Overlays[i].Markers[l].ToolTipText += " (" + Math.Round(route.Distance, 2) + " km od lokalizacji początkowej)";
                                }
                                else
                                {
                                   
                                    this.gMapControl1.Overlays[i].Markers[l].ToolTipText = tmp[0] + " (" + Math.Round(route.Distance, 2) + " km od lokalizacji początkowej)";
                                }
                                this.gMapControl1.Overlays[i].Markers[l].ToolTipMode = MarkerTooltipMode.Always;
                            }
                            catch(Exception)
                            {
                            }
                        }
                    }
                }
        }

        /// <summary>
        /// Shared by every period item and by "Inny"; the item's text becomes the tooltip of the
        /// new blue marker.
        /// </summary>
        private void ustawDodatkowy(Object sender, EventArgs e)
        {
            if(((ToolStripMenuItem)sender).Text != "Ustaw jako punkt dodatkowy")
            {
                    String punktDodatkowy = this.toolStripStatusLabel4.Text.Replace("Współrzędne kursora: ", "");
                   
                    String punktPoczatkowy = this.toolStripStatusLabel2.Text.Replace("Współrzędne punktu początkowego: ", "");
                    
                    GMap.NET.MapRoute route = null;
                    // "0;0" is the label's starting text, meaning no start has been set yet, so no
                    // distance is computed.
                    if (punktPoczatkowy != "0;0")
                    {
                        
                        route = wyznaczTrase(stringToPointLatLng(punktPoczatkowy), stringToPointLatLng(punktDodatkowy), "", "");
                    }
                // Each extra marker gets its own overlay under a unique counter name, which keeps
                // it removable by usunZnacznik.
                GMapOverlay overlay = new GMapOverlay(surogat.ToString());
                this.surogat++;
                this.gMapControl1.Overlays.Add(overlay);

                    overlay.Markers.Add(new GMarkerGoogle(stringToPointLatLng(punktDodatkowy), GMarkerGoogleType.blue));
                    overlay.Markers[overlay.Markers.Count - 1].ToolTipText = ((ToolStripMenuItem)sender).Text;
                    if(route != null)
                    {
                        overlay.Markers[overlay.Markers.Count - 1].ToolTipText += " (" + Math.Round(route.Distance, 2) + " km od lokalizacji początkowej)";
                    }
                    overlay.Markers[overlay.Markers.Count - 1].ToolTipMode = MarkerTooltipMode.Always;
            }
        }

        /// <summary>
        /// Mirror of ustawPoczatkowe for the destination, except that it returns right after
        /// computing the route and does not refresh the extra markers' distances.
        /// </summary>
        private void ustawKoncowe(Object sender, EventArgs e)
        {
            this.textBox2.Text = this.toolStripStatusLabel4.Text.Replace("Współrzędne kursora: ", "");
            this.toolStripStatusLabel3.Text = "Współrzędne punktu docelowego: " + this.textBox2.Text;

            if(textBox1.Text.Length != 0)
            {
                button1_Click(null, null);
                return;
            }

            usunZnaczniki("koniec");

            GMapOverlay overlay = new GMapOverlay("koniec");
            this.gMapControl1.Overlays.Add(overlay);

            overlay.Markers.Add(new GMarkerGoogle(stringToPointLatLng(this.textBox2.Text), GMarkerGoogleType.green));
            overlay.Markers[overlay.Markers.Count - 1].ToolTipText = "Punkt docelowy";
            overlay.Markers[overlay.Markers.Count - 1].ToolTipMode = MarkerTooltipMode.Always;
        }

        /// <summary>
        /// Clears the markers of every overlay with the given Id; the overlays themselves stay in
        /// the map.
        /// </summary>
        private void usunZnaczniki(String nazwa)
        {
            for (int i = 0; i < this.gMapControl1.Overlays.Count; i++)
            {
                if (this.gMapControl1.Overlays[i].Id == nazwa)
                {
                    this.gMapControl1.Overlays[i].Markers.Clear();
                }
            }
        }
        
        /// <summary>
        /// Parses "lat;lng" with the current culture, the same culture that formatted the cursor
        /// label, so the round trip matches. Any parse failure is swallowed: text such as
        /// "Warszawa" returns a default point, which wyznaczTrase treats as empty.
        /// </summary>
        private PointLatLng stringToPointLatLng(String tekst)
        {
            PointLatLng res = new PointLatLng();
            try
            {
                String[] parametry = tekst.Split(';');
                res.Lat = double.Parse(parametry[0]);
                res.Lng = double.Parse(parametry[1]);
            }
            catch(Exception)
            {
                
            }
            return res;
        }

        /// <summary>
        /// Cancelling the close keeps this instance, with its markers and route, so it can be shown
        /// again; the snapshot is saved before the form is hidden.
        /// </summary>
        private void Mapa_Closing(Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            zapiszMape();
            this.Visible = false;
            e.Cancel = true;
        }

        private void wyczyscMape(Object sender, EventArgs e)
        {
            if (msg.pytanie("Jesteś pewny?") == DialogResult.Yes)
            {
                czysc();
            }
        }


        /// <summary>
        /// Hides the first extra marker within 0.3 degrees of the cursor in each overlay. It is
        /// also moved to a default position so the box test here and in kliknietoMarker no longer
        /// matches it at its old spot.
        /// </summary>
        private void usunZnacznik(Object sender, EventArgs e)
        {
            PointLatLng kursor = stringToPointLatLng(this.toolStripStatusLabel4.Text.Replace("Współrzędne kursora: ", ""));
            for (int i = 0; i < this.gMapControl1.Overlays.Count; i++)
            {
                for (int l = 0; l < this.gMapControl1.Overlays[i].Markers.Count; l++)
                {
                    
                    if ((this.gMapControl1.Overlays[i].Markers[l].Position.Lat <= (kursor.Lat + 0.3)) && (this.gMapControl1.Overlays[i].Markers[l].Position.Lat >= (kursor.Lat - 0.3)) && (this.gMapControl1.Overlays[i].Markers[l].Position.Lng <= (kursor.Lng + 0.3)) && (this.gMapControl1.Overlays[i].Markers[l].Position.Lng >= (kursor.Lng - 0.3)))
                    {
                        //znaczniki punktu początkowego i docelowego nie są usuwane, usunąć można jedynie znacznik dodatkowy
                        if((this.gMapControl1.Overlays[i].Id != "poczatek") && (this.gMapControl1.Overlays[i].Id != "koniec") && (this.gMapControl1.Overlays[i].Id != "droga"))
                        {
                            this.gMapControl1.Overlays[i].Markers[l].IsVisible = false;
                            kursor = new PointLatLng();
                            this.gMapControl1.Overlays[i].Markers[l].Position = kursor;
                            this.gMapControl1.Overlays[i].Markers[l].Dispose();
                            this.gMapControl1.Refresh();
                            break;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Removes every overlay, including extra markers; the status labels keep their last text,
        /// so ustawDodatkowy can still route from the last start.
        /// </summary>
        private void czysc()
        {
            this.textBox1.Text = "";
            this.textBox2.Text = "";
            this.gMapControl1.Overlays.Clear();
            this.gMapControl1.Refresh();
        }

        /// <summary>
        /// Raised only by user selection; setting SelectedIndex below to undo a declined change
        /// does not raise it again.
        /// </summary>
        private void cbDostawcaMap_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if(this.wybranaMapa != this.cbDostawcaMap.SelectedIndex)
            {
                if (msg.pytanie("Zmiana dostawcy spowoduje wyczyszczenie mapy. Kontynuować?") == DialogResult.Yes)
                {
                    czysc();
                    if (this.cbDostawcaMap.SelectedIndex == 0)
                    {
                        this.gMapControl1.MapProvider = GMapProviders.BingHybridMap;
                    }
                    else if (this.cbDostawcaMap.SelectedIndex == 1)
                    {
                        this.gMapControl1.MapProvider = GMapProviders.GoogleHybridMap;
                    }
                    else if (this.cbDostawcaMap.SelectedIndex == 2)
                    {
                        this.gMapControl1.MapProvider = GMapProviders.OpenStreetMapQuestHybrid;
                    }
                    this.gMapControl1.Refresh();
                    this.wybranaMapa = this.cbDostawcaMap.SelectedIndex;
                }
                else
                {
                    this.cbDostawcaMap.SelectedIndex = this.wybranaMapa;
                }
            }
        }

        /// <summary>
        /// Overwrites mapa.png in the user's Templates folder with the current map image; any
        /// failure is silently ignored.
        /// </summary>
        private void zapiszMape()
        {
                String path = Environment.GetFolderPath(Environment.SpecialFolder.Templates);
                string filename = System.IO.Path.Combine(path, "mapa.png");
            try
            {
                Directory.CreateDirectory(path);
                using (Image obraz = this.gMapControl1.ToImage())
                {
                    obraz.Save(filename);
                }
            }
            catch (Exception)
            {
            }
        }
    }



}
