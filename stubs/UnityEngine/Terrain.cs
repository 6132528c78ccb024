// Stand-in for the Unity engine: a terrain with painted layers, for TerrainValue.
using System.Linq;

namespace UnityEngine
{
    public class Terrain : Component
    {
        public TerrainData terrainData;

        /// <summary>
        /// The first terrain of an active object in the scene.
        /// </summary>
        public static Terrain activeTerrain
        {
            get { return Engine.SceneObjects().Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Terrain>()).FirstOrDefault(t => t != null); }
        }
    }

    /// <summary>
    /// Layer weights on a square grid of alphamapResolution cells a side, over a terrain of the
    /// given size.
    /// </summary>
    public class TerrainData : Object
    {
        public Vector3 size;
        public SplatPrototype[] splatPrototypes = new SplatPrototype[0];
        float[,,] alphamaps = new float[0, 0, 0];

        public int alphamapResolution
        {
            get { return alphamaps.GetLength(0); }
            set { alphamaps = new float[value, value, splatPrototypes.Length]; }
        }

        public int alphamapWidth { get { return alphamapResolution; } }

        public int alphamapHeight { get { return alphamapResolution; } }

        /// <summary>
        /// The weights of the cells from (x, y), as [y, x, layer].
        /// </summary>
        public float[,,] GetAlphamaps (int x, int y, int width, int height)
        {
            float[,,] map = new float[height, width, alphamaps.GetLength(2)];
            for (int i = 0; i < height; i++)
                for (int j = 0; j < width; j++)
                    for (int layer = 0; layer < map.GetLength(2); layer++)
                        map[i, j, layer] = alphamaps[y + i, x + j, layer];
            return map;
        }

        public void SetAlphamaps (int x, int y, float[,,] map)
        {
            for (int i = 0; i < map.GetLength(0); i++)
                for (int j = 0; j < map.GetLength(1); j++)
                    for (int layer = 0; layer < map.GetLength(2); layer++)
                        alphamaps[y + i, x + j, layer] = map[i, j, layer];
        }
    }

    public class SplatPrototype
    {
        public Texture2D texture;
    }

    public class Texture2D : Object
    {
    }
}
