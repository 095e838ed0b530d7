// Stand-in for the game's own classes that the patches name, with no game logic beyond theirs.
using UnityEngine;

public class CraftingStation : MonoBehaviour
{
    public float m_rangeBuild = 20f;
    public float m_extraRangePerLevel = 4f;
    public GameObject m_areaMarker;
    public Collider m_effectAreaCollider;

    private void Start() => GetExtensions();

    // The base area follows the build range.
    public void GetExtensions() => m_effectAreaCollider?.radius = m_rangeBuild;
}

public class CircleProjector : MonoBehaviour
{
    public int m_nrOfSegments = 64;
}
