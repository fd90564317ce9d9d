// Stand-in for the GMap.NET library (see README): the core types that the map window uses, with the
// straight great-circle routes and the small gazetteer (miejsca.txt) that take the place of the map servers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace GMap.NET
{
    /// <summary>
    /// Only ServerOnly exists here, while GMap.NET also has ServerAndCache and CacheOnly.
    /// </summary>
    public enum AccessMode { ServerOnly }

    /// <summary>
    /// Only MousePositionAndCenter exists here, while GMap.NET also has MousePositionWithoutCenter
    /// and ViewCenter.
    /// </summary>
    public enum MouseWheelZoomType { MousePositionAndCenter }

    public class GMaps
    {
        public static readonly GMaps Instance = new GMaps();

        /// <summary>Kept only; the stand-in fetches nothing.</summary>
        public AccessMode Mode { get; set; }
    }

    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng) : this()
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; set; }
        public double Lng { get; set; }
        public bool IsEmpty { get { return Lat == 0 && Lng == 0; } }
    }

    public class MapRoute
    {
        public MapRoute(IEnumerable<PointLatLng> points, string name)
        {
            Points = new List<PointLatLng>(points);
            Name = name;
        }

        public List<PointLatLng> Points { get; private set; }
        public string Name { get; set; }
        public PointLatLng? From { get { return Points.Count > 0 ? Points[0] : (PointLatLng?)null; } }
        public PointLatLng? To { get { return Points.Count > 0 ? Points[Points.Count - 1] : (PointLatLng?)null; } }

        /// <summary>Length of the route in km, summed over its points by the haversine formula.</summary>
        public double Distance
        {
            get
            {
                double km = 0;
                for (int i = 1; i < Points.Count; i++)
                {
                    double dLat = (Points[i].Lat - Points[i - 1].Lat) * Math.PI / 180;
                    double dLng = (Points[i].Lng - Points[i - 1].Lng) * Math.PI / 180;
                    double a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(Points[i - 1].Lat * Math.PI / 180)
                               * Math.Cos(Points[i].Lat * Math.PI / 180) * Math.Pow(Math.Sin(dLng / 2), 2);
                    km += 2 * 6371.0088 * Math.Asin(Math.Min(1, Math.Sqrt(a)));
                }
                return km;
            }
        }
    }

    public class GDirections
    {
        public GDirections()
        {
            Route = new List<PointLatLng>();
        }

        /// <summary>
        /// Only Route is kept here, while GMap.NET's directions also carry a summary, distance,
        /// duration and steps.
        /// </summary>
        public List<PointLatLng> Route { get; private set; }
    }

    /// <summary>Place names and their coordinates, read from miejsca.txt ("name;lat;lng" a line).</summary>
    internal static class Gazetteer
    {
        private static Dictionary<string, PointLatLng> places;

        internal static PointLatLng? Find(string name)
        {
            if (places == null)
            {
                places = new Dictionary<string, PointLatLng>(StringComparer.OrdinalIgnoreCase);
                using (StreamReader reader = new StreamReader(typeof(Gazetteer).Assembly.GetManifestResourceStream("GMap.NET.miejsca.txt")))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] part = line.Split(';');
                        if (part.Length == 3)
                        {
                            places[part[0]] = new PointLatLng(double.Parse(part[1], CultureInfo.InvariantCulture), double.Parse(part[2], CultureInfo.InvariantCulture));
                        }
                    }
                }
            }
            PointLatLng point;
            return name != null && places.TryGetValue(name.Trim(), out point) ? point : (PointLatLng?)null;
        }
    }
}
