/*
 * Finds the name of the terrain texture that dominates at a world position on the active terrain.
 * MixTextures converts the position into an alphamap cell and reads each layer's weight there.
 * TextureName picks the heaviest layer and returns its texture name.
 */
using UnityEngine;

public class TerrainValue : MonoBehaviour {

    private static float[] MixTextures (Vector3 playerPos)
    {
        Terrain terrain = Terrain.activeTerrain;
        TerrainData terrainData = terrain.terrainData;
        Vector3 terrainPos = terrain.transform.position;

        // The world offset divided by the terrain size gives a 0–1 fraction, which is scaled to
        // alphamap cells. Example: terrain at x 0, 1000 units wide with 512 cells, and a player at
        // x 250 gives cell 128.
        int mapX = (int)(((playerPos.x - terrainPos.x) / terrainData.size.x) * terrainData.alphamapWidth);
        int mapZ = (int)(((playerPos.z - terrainPos.z) / terrainData.size.z) * terrainData.alphamapHeight);

        float[,,] alphamaps = terrainData.GetAlphamaps(mapX, mapZ, 1, 1);

        // GetAlphamaps returns a [z, x, layer] array, so the upper bound of the third dimension
        // plus one is the layer count.
        float[] cellMix = new float[alphamaps.GetUpperBound(2) + 1];

        for (int i=0; i<cellMix.Length; i++)
        {
            cellMix[i] = alphamaps[0, 0, i];
        }

        return cellMix;
    }

    public static string TextureName (Vector3 playerPos)
    {
        float[] mix = MixTextures(playerPos);
        float maxMix = 0;
        int maxIndex = 0;

        for (int i=0; i<mix.Length; i++)
        {
            // The strict greater-than keeps the earliest layer when weights tie, and index 0 when
            // all weights are zero.
            if (mix[i] > maxMix)
            {
                maxIndex = i;
                maxMix = mix[i];
            }
        }

        SplatPrototype[] sp = Terrain.activeTerrain.terrainData.splatPrototypes;
        return sp[maxIndex].texture.name;
    }
}
