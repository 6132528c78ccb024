/*
 * Shows a placement preview ("ghost") for each build mode that is on and places the real prefab on
 * request. For each enabled mode, Update casts a forward ray, moves that mode's ghost to the hit
 * point and tints it red or green by the height of the hit. When a mode is off, its ghost is
 * parked at (0,-10,0). createObject then reuses the hit stored by the last raycast and applies the
 * same height rule. A successful placement parents the new object under worldStructures, ends that
 * build mode, awards experience and removes one item from the inventory.
 */
using UnityEngine;

public class CameraBuilding : MonoBehaviour {

    public GameObject worldStructures;
    /// <summary>
    /// Shared by Update and createObject; it holds the most recent raycast result, which comes from
    /// the last enabled mode checked in that frame.
    /// </summary>
    private RaycastHit hit;
    public bool buildCampfire = false;
    public GameObject campfire;
    public Transform campfireGhost;
    public bool buildSapling = false;
    public GameObject sapling;
    public Transform saplingGhost;
    public bool buildStandingTorch = false;
    public GameObject standingTorch;
    public Transform standingTorchGhost;

    private AudioSource p_AudioSource;
    private GameObject gameManagerGame;

    public float length = 10f;

    void Start ()
    {
        // Looks up the player's AudioSource and the GameManager object once; both must already
        // exist when this starts.
        p_AudioSource = GameObject.FindGameObjectWithTag("Player").GetComponent<AudioSource>();
        gameManagerGame = GameObject.Find("GameManager");
    }

    void Update()
    {

        Vector3 rayDirection = transform.TransformDirection(Vector3.forward);

        // Each mode is handled on its own, so if several flags are true, all their ghosts follow
        // the same point.
        if (buildSapling == true)
        {
            if (Physics.Raycast(transform.position, rayDirection, out hit, length))
            {

                saplingGhost.transform.position = hit.point;

                // Height rule: a hit at or below 19.1 shows red and anything above shows green.
                // createObject uses the matching strict test, so placing at a red ghost does
                // nothing.
                if (hit.point.y <= 19.1f)
                {
                    saplingGhost.transform.GetChild(0).gameObject.GetComponent<Renderer>().material.color = Color.red;
                    saplingGhost.transform.GetChild(1).gameObject.GetComponent<Renderer>().material.color = Color.red;
                }
                else
                {
                    saplingGhost.transform.GetChild(0).gameObject.GetComponent<Renderer>().material.color = Color.green;
                    saplingGhost.transform.GetChild(1).gameObject.GetComponent<Renderer>().material.color = Color.green;
                }

            }
        }
        else if (saplingGhost.position.x != 0 || saplingGhost.position.y != 0 || saplingGhost.position.z != 0)
        {
            saplingGhost.position = new Vector3(0, -10, 0);
        }

        if (buildCampfire == true)
        {
            if (Physics.Raycast(transform.position, rayDirection, out hit, length))
            {

                campfireGhost.transform.position = hit.point;

                // The campfire threshold is 19.2, not 19.1. A hit at y 19.15 shows green for a
                // sapling or torch but red for a campfire, and createObject(1) refuses it.
                if (hit.point.y <= 19.2f)
                {
                    campfireGhost.transform.GetChild(0).gameObject.GetComponent<Renderer>().material.color = Color.red;
                }
                else
                {
                    campfireGhost.transform.GetChild(0).gameObject.GetComponent<Renderer>().material.color = Color.green;
                }

            }
        }
        else if (campfireGhost.position.x != 0 || campfireGhost.position.y != 0 || campfireGhost.position.z != 0)
        {
            campfireGhost.position = new Vector3(0, -10, 0);
        }

        if (buildStandingTorch == true)
        {
            if (Physics.Raycast(transform.position, rayDirection, out hit, length))
            {

                standingTorchGhost.transform.position = hit.point;

                if (hit.point.y <= 19.1f)
                {
                    // The torch ghost is tinted on its own Renderer, while the sapling and
                    // campfire ghosts tint their child objects.
                    standingTorchGhost.GetComponent<Renderer>().material.color = Color.red;
                }
                else
                {
                    standingTorchGhost.GetComponent<Renderer>().material.color = Color.green;
                }

            }
        }
        else if (standingTorchGhost.position.x != 0 || standingTorchGhost.position.y != 0 || standingTorchGhost.position.z != 0)
        {
            standingTorchGhost.position = new Vector3(0, -10, 0);
        }
    }

    /// <summary>
    /// ID selects the item: 1 is a campfire, 2 a sapling, 3 a standing torch. If the height test
    /// fails, nothing changes: the mode stays on and no item is used.
    /// </summary>
    public void createObject (int ID)
    {

        if (ID == 1)
        {
            if (hit.point.y > 19.2f)
            {
                GameObject placed = Instantiate(campfire, hit.point, Quaternion.identity);
                // Placed objects are grouped by type under worldStructures' children: index 0
                // holds saplings, 1 campfires and 2 torches, so all three children must exist.
                placed.transform.parent = worldStructures.transform.GetChild(1);
                placed.isStatic = true;
                buildCampfire = false;
                // GetComponentInParent searches this object and its ancestors, so PlayerStats and
                // PlayerInventory must sit on this object or above it.
                GetComponentInParent<PlayerStats>().exp += 3;
                GetComponentInParent<PlayerInventory>().campfire -= 1;

                p_AudioSource.clip = gameManagerGame.GetComponent<GameManager_Game>().buildSound;
                p_AudioSource.Play();
            }
        }

        if (ID == 2)
        {
            if (hit.point.y > 19.1f)
            {
                GameObject placed = Instantiate(sapling, hit.point, Quaternion.identity);
                placed.transform.parent = worldStructures.transform.GetChild(0);
                placed.isStatic = true;
                buildSapling = false;
                // A sapling gives 1 exp and plays no build sound, while a campfire gives 3 and a
                // torch 2.
                GetComponentInParent<PlayerStats>().exp += 1;
                GetComponentInParent<PlayerInventory>().sapling -= 1;
            }
        }

        if (ID == 3)
        {
            if (hit.point.y > 19.1f)
            {
                GameObject placed = Instantiate(standingTorch, hit.point, Quaternion.identity);
                placed.transform.parent = worldStructures.transform.GetChild(2);
                placed.isStatic = true;
                buildStandingTorch = false;
                GetComponentInParent<PlayerStats>().exp += 2;
                GetComponentInParent<PlayerInventory>().standingTorch -= 1;

                p_AudioSource.clip = gameManagerGame.GetComponent<GameManager_Game>().buildSound;
                p_AudioSource.Play();
            }
        }
    }
}
