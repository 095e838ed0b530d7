#:project ../src/StationReach.csproj
#:property PublishAot=false
// The hosts' part: the loader loads the plug-in, the game starts a station.
using UnityEngine;

if (args.Length > 0) PlayerPrefs.SetString("language", args[0]);
new StationReach.Plugin().SendMessage("Awake");
var marker = new GameObject();
var circle = marker.AddComponent<CircleProjector>();
var baseArea = new SphereCollider();
var station = new CraftingStation { m_areaMarker = marker, m_effectAreaCollider = baseArea };
station.SendMessage("Start");
Console.WriteLine($"range {station.m_rangeBuild}, per level {station.m_extraRangePerLevel}, segments {circle.m_nrOfSegments}, base area {baseArea.radius}");
