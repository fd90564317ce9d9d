// Stand-in for GMap.NET's map providers (see README): no tiles; every provider routes along the straight
// great-circle line between two points, found by coordinates or by a name in the gazetteer.
namespace GMap.NET.MapProviders
{
    public class GMapProvider
    {
        public GMapProvider(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>
        /// avoidHighways, walkingMode and zoom are ignored here, while GMap.NET passes them to its
        /// routing service.
        /// </summary>
        public MapRoute GetRoute(PointLatLng start, PointLatLng end, bool avoidHighways, bool walkingMode, int zoom)
        {
            return new MapRoute(new[] { start, end }, "Route");
        }

        /// <summary>Null when either name is not in the gazetteer.</summary>
        public MapRoute GetRoute(string start, string end, bool avoidHighways, bool walkingMode, int zoom)
        {
            PointLatLng? from = Gazetteer.Find(start);
            PointLatLng? to = Gazetteer.Find(end);
            return from.HasValue && to.HasValue ? GetRoute(from.Value, to.Value, avoidHighways, walkingMode, zoom) : null;
        }

        /// <summary>
        /// GMap.NET's Google provider returns a DirectionsStatusCode here, while this stub returns
        /// nothing and ignores every flag.
        /// </summary>
        public void GetDirections(out GDirections direction, PointLatLng start, PointLatLng end, bool avoidHighways, bool avoidTolls, bool walkingMode, bool sensor, bool metric)
        {
            direction = new GDirections();
            direction.Route.AddRange(GetRoute(start, end, avoidHighways, walkingMode, 0).Points);
        }

        /// <summary>No directions (null) when either name is not in the gazetteer.</summary>
        public void GetDirections(out GDirections direction, string start, string end, bool avoidHighways, bool avoidTolls, bool walkingMode, bool sensor, bool metric)
        {
            direction = null;
            MapRoute route = GetRoute(start, end, avoidHighways, walkingMode, 0);
            if (route != null)
            {
                direction = new GDirections();
                direction.Route.AddRange(route.Points);
            }
        }
    }

    public class BingHybridMapProvider : GMapProvider
    {
        public static readonly BingHybridMapProvider Instance = new BingHybridMapProvider();

        private BingHybridMapProvider() : base("Bing") { }
    }

    public class OpenStreetMapProvider : GMapProvider
    {
        public static readonly OpenStreetMapProvider Instance = new OpenStreetMapProvider();

        private OpenStreetMapProvider() : base("OpenStreetMap") { }
    }

    public static class GMapProviders
    {
        public static readonly GMapProvider BingHybridMap = BingHybridMapProvider.Instance;
        public static readonly GMapProvider GoogleMap = new GMapProvider("Google");
        /// <summary>
        /// This is the same object as GoogleMap, while in GMap.NET the hybrid map is a provider of
        /// its own.
        /// </summary>
        public static readonly GMapProvider GoogleHybridMap = GoogleMap;
        public static readonly GMapProvider OpenStreetMapQuestHybrid = OpenStreetMapProvider.Instance;
    }
}
