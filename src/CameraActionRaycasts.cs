/*
 * Each frame this casts a ray forward from this object up to length units and recognises the hit
 * object by its GameObject name, either plain or with the "(Clone)" suffix Unity adds to
 * instantiated copies. For a recognised object it sets the matching flag, stores the object in
 * hitCollider and shows a label in objectText. Action then reads those flags and that reference to
 * act on the target: for collectibles it calls their Collecting method, and for boulders and trees
 * it removes one hit point. The flags work as a selector shared by the two methods, so Action only
 * acts on what the latest Update found. Action clears them afterwards, so one call acts once.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraActionRaycasts : MonoBehaviour {

    public GameObject objectText;
    /// <summary>
    /// Filled by Physics.Raycast each frame and read only inside Update.
    /// </summary>
    private RaycastHit hit;
    /// <summary>
    /// Target flags: each recognised branch in Update sets its own flag and clears the others.
    /// Action tests them in a fixed order, so the first true flag decides which action runs.
    /// </summary>
    public bool berryBush = false;
    public bool bush = false;
    public bool campfire = false;
    public bool carrot = false;
    public bool flint = false;
    public bool grass = false;
    public bool potato = false;
    public bool boulder = false;
    public bool tree = false;
    public bool sapling = false;

    /// <summary>
    /// The object under the ray, kept for Action; set to null when the ray hits nothing or hits an
    /// unlisted name.
    /// </summary>
    public GameObject hitCollider;

    /// <summary>
    /// Ray range in world units; anything farther away is not detected.
    /// </summary>
    public float length = 5f;

    void Update ()
    {
        
        // Converts the local forward axis into world space, so the ray follows this object's
        // rotation.
        Vector3 rayDirection = transform.TransformDirection(Vector3.forward);

        // The name tests below run in order and the first match wins.
        if (Physics.Raycast(transform.position, rayDirection, out hit, length))
        {
            // The name comparison is exact and case-sensitive, so a copy named, for example,
            // "sapling (1)" matches none of these branches.
            if (hit.collider.gameObject.name == "sapling" || hit.collider.gameObject.name == "sapling(Clone)")
            {
                sapling = true;
                hitCollider = hit.collider.gameObject;
                berryBush = false;
                campfire = false;
                carrot = false;
                grass = false;
                potato = false;
                flint = false;
                boulder = false;
                tree = false;

                // The label is activated each time a target is found because the miss branches
                // deactivate it.
                objectText.SetActive(true);
                objectText.GetComponent<Text>().text = "Sapling";
            }
            else if (hit.collider.gameObject.name == "grass" || hit.collider.gameObject.name == "grass(Clone)")
            {
                grass = true;
                hitCollider = hit.collider.gameObject;
                berryBush = false;
                sapling = false;
                campfire = false;
                flint = false;
                boulder = false;
                tree = false;
                carrot = false;
                potato = false;

                objectText.SetActive(true);
                objectText.GetComponent<Text>().text = "Grass";
            }
            else if (hit.collider.gameObject.name == "flint" || hit.collider.gameObject.name == "flint(Clone)")
            {
                flint = true;
                hitCollider = hit.collider.gameObject;
                berryBush = false;
                bush = false;
                campfire = false;
                boulder = false;
                tree = false;
                carrot = false;
                grass = false;
                potato = false;
                sapling = false;

                objectText.SetActive(true);
                objectText.GetComponent<Text>().text = "Flint";
            }
            else if (hit.collider.gameObject.name == "berry_bush" || hit.collider.gameObject.name == "berry_bush(Clone)")
            {
                berryBush = true;
                hitCollider = hit.collider.gameObject;
                sapling = false;
                bush = false;
                campfire = false;
                flint = false;
                boulder = false;
                tree = false;
                carrot = false;
                grass = false;
                potato = false;

                objectText.SetActive(true);
                objectText.GetComponent<Text>().text = "Berry Bush (|)";
            }
            else if (hit.collider.gameObject.name == "Campfire" || hit.collider.gameObject.name == "Campfire(Clone)")
            {
                campfire = true;
                hitCollider = hit.collider.gameObject;
                sapling = false;
                berryBush = false;
                bush = false;
                flint = false;
                boulder = false;
                tree = false;
                carrot = false;
                grass = false;
                potato = false;

                objectText.SetActive(true);
                // Shows the current campfireHP from a Campfire component on the hit object or one
                // of its children, e.g. "Campfire (3)" when that value is 3. It is re-read every
                // frame, so the number follows changes while the player looks at it.
                objectText.GetComponent<Text>().text = "Campfire (" + hitCollider.GetComponentInChildren<Campfire>().campfireHP + ")";
            }
            else if (hit.collider.gameObject.name == "carrot" || hit.collider.gameObject.name == "carrot(Clone)")
            {
                carrot = true;
                hitCollider = hit.collider.gameObject;
                sapling = false;
                berryBush = false;
                bush = false;
                campfire = false;
                flint = false;
                grass = false;
                boulder = false;
                tree = false;
                potato = false;

                objectText.SetActive(true);
                objectText.GetComponent<Text>().text = "Carrot";
            }
            else if (hit.collider.gameObject.name == "potato" || hit.collider.gameObject.name == "potato(Clone)")
            {
                potato = true;
                hitCollider = hit.collider.gameObject;
                sapling = false;
                berryBush = false;
                bush = false;
                campfire = false;
                carrot = false;
                flint = false;
                grass = false;
                boulder = false;
                tree = false;

                objectText.SetActive(true);
                objectText.GetComponent<Text>().text = "Potato";
            }
            else if (hit.collider.gameObject.name == "boulder" || hit.collider.gameObject.name == "boulder(Clone)")
            {
                boulder = true;
                hitCollider = hit.collider.gameObject;
                sapling = false;
                berryBush = false;
                bush = false;
                campfire = false;
                flint = false;
                tree = false;
                carrot = false;
                grass = false;
                potato = false;


                objectText.SetActive(true);
                // Boulder HP maps to one star per point: 5 gives "*****Boulder" and 1 gives
                // "*Boulder". Any other value, such as 0 or 6, matches no branch and leaves the
                // text from the previous frame.
                if (hitCollider.GetComponent<Boulder>().boulderHP == 5)
                {
                    objectText.GetComponent<Text>().text = "*****Boulder";
                }
                else if (hitCollider.GetComponent<Boulder>().boulderHP == 4)
                {
                    objectText.GetComponent<Text>().text = "****Boulder";
                }
                else if (hitCollider.GetComponent<Boulder>().boulderHP == 3)
                {
                    objectText.GetComponent<Text>().text = "***Boulder";
                }
                else if (hitCollider.GetComponent<Boulder>().boulderHP == 2)
                {
                    objectText.GetComponent<Text>().text = "**Boulder";
                }
                else if (hitCollider.GetComponent<Boulder>().boulderHP == 1)
                {
                    objectText.GetComponent<Text>().text = "*Boulder";
                }
            }
            else if (hit.collider.gameObject.name == "tree" || hit.collider.gameObject.name == "tree(Clone)")
            {
                tree = true;
                hitCollider = hit.collider.gameObject;
                sapling = false;
                berryBush = false;
                bush = false;
                campfire = false;
                flint = false;
                boulder = false;
                carrot = false;
                grass = false;
                potato = false;

                objectText.SetActive(true);
                // Trees use the same star scheme over HP 8 down to 1. With Trees' default treeHP
                // of 5, a fresh tree reads "*****Tree", and after one Action it reads "****Tree"
                // on the next frame.
                if (hitCollider.GetComponent<Trees>().treeHP == 8)
                {
                    objectText.GetComponent<Text>().text = "********Tree";
                }
                else if (hitCollider.GetComponent<Trees>().treeHP == 7)
                {
                    objectText.GetComponent<Text>().text = "*******Tree";
                }
                else if (hitCollider.GetComponent<Trees>().treeHP == 6)
                {
                    objectText.GetComponent<Text>().text = "******Tree";
                }
                else if (hitCollider.GetComponent<Trees>().treeHP == 5)
                {
                    objectText.GetComponent<Text>().text = "*****Tree";
                }
                else if (hitCollider.GetComponent<Trees>().treeHP == 4)
                {
                    objectText.GetComponent<Text>().text = "****Tree";
                }
                else if (hitCollider.GetComponent<Trees>().treeHP == 3)
                {
                    objectText.GetComponent<Text>().text = "***Tree";
                }
                else if (hitCollider.GetComponent<Trees>().treeHP == 2)
                {
                    objectText.GetComponent<Text>().text = "**Tree";
                }
                else if (hitCollider.GetComponent<Trees>().treeHP == 1)
                {
                    objectText.GetComponent<Text>().text = "*Tree";
                }

            }
            else if (hit.collider.gameObject.name != "sapling" && hit.collider.gameObject.name != "sapling(Clone)" && hit.collider.gameObject.name != "bush_berry_1" && hit.collider.gameObject.name != "bush_berry_1(Clone)" && hit.collider.gameObject.name != "bush_berry_2" && hit.collider.gameObject.name != "bush_berry_2(Clone)" && hit.collider.gameObject.name != "flint" && hit.collider.gameObject.name != "flint(Clone)" && hit.collider.gameObject.name != "carrot" && hit.collider.gameObject.name != "carrot(Clone)" && hit.collider.gameObject.name != "potato" && hit.collider.gameObject.name != "potato(Clone)" && hit.collider.gameObject.name != "grass" && hit.collider.gameObject.name != "grasss(Clone)" && hit.collider.gameObject.name != "rock_1" && hit.collider.gameObject.name != "rock_1(Clone)" && hit.collider.gameObject.name != "rock_2" && hit.collider.gameObject.name != "rock_2(Clone)" && hit.collider.gameObject.name != "tree_1" && hit.collider.gameObject.name != "tree_1(Clone)" && hit.collider.gameObject.name != "tree_2" && hit.collider.gameObject.name != "tree_2(Clone)" && hit.collider.gameObject.name != "tree_3" && hit.collider.gameObject.name != "tree_3(Clone)")
            {
                berryBush = false;
                sapling = false;
                campfire = false;
                flint = false;
                boulder = false;
                tree = false;
                carrot = false;
                grass = false;
                potato = false;

                hitCollider = null;

                objectText.SetActive(false);

            }
        }
        else
        {
            // The ray hit nothing within length, so the target is cleared and Action does nothing.
            berryBush = false;
            bush = false;
            sapling = false;
            campfire = false;
            flint = false;
            boulder = false;
            tree = false;
            carrot = false;
            grass = false;
            potato = false;

            hitCollider = null;
            objectText.SetActive(false);
        }
    }

    /// <summary>
    /// Acts on the target recorded by the last Update. The hitCollider test also fails for an
    /// object destroyed since then, because Unity's object-to-bool conversion treats destroyed
    /// objects as false. Every branch clears its flags and hitCollider, so a second call in the
    /// same frame does nothing. The next Update sets them again if the target is still under the
    /// ray.
    /// </summary>
    public void Action()
    {
        if (sapling && hitCollider)
        {
            // GetComponent looks only on the hit object itself, not its children, so the object
            // that carries the collider must also carry the Sapling component.
            hitCollider.GetComponent<Sapling>().Collecting();

            berryBush = false;
            bush = false;
            campfire = false;
            flint = false;
            boulder = false;
            tree = false;
            carrot = false;
            grass = false;
            potato = false;
            sapling = false;

            hitCollider = null;
        }
        else if (grass && hitCollider)
        {
            hitCollider.GetComponent<Grass>().Collecting();

            berryBush = false;
            bush = false;
            campfire = false;
            flint = false;
            boulder = false;
            tree = false;
            carrot = false;
            grass = false;
            potato = false;
            sapling = false;

            hitCollider = null;
        }
        else if (flint && hitCollider)
        {
            hitCollider.GetComponent<Flint>().Collecting();

            berryBush = false;
            bush = false;
            campfire = false;
            flint = false;
            boulder = false;
            tree = false;
            carrot = false;
            potato = false;
            grass = false;
            sapling = false;

            hitCollider = null;
        }
        else if (potato && hitCollider)
        {
            hitCollider.GetComponent<Potato>().Collecting();

            berryBush = false;
            bush = false;
            campfire = false;
            flint = false;
            boulder = false;
            tree = false;
            carrot = false;
            potato = false;
            grass = false;
            sapling = false;

            hitCollider = null;
        }
        else if (carrot && hitCollider)
        {
            hitCollider.GetComponent<Carrot>().Collecting();

            berryBush = false;
            bush = false;
            campfire = false;
            flint = false;
            boulder = false;
            tree = false;
            carrot = false;
            potato = false;
            grass = false;
            sapling = false;

            hitCollider = null;
        }
        else if (berryBush && hitCollider)
        {
            hitCollider.GetComponent<BerryBush>().Collecting();

            berryBush = false;
            bush = false;
            campfire = false;
            flint = false;
            boulder = false;
            tree = false;
            carrot = false;
            grass = false;
            potato = false;

            hitCollider = null;
        }
        else if (boulder && hitCollider)
        {
            // Boulders are not destroyed here; this only lowers boulderHP by one, and the next
            // frame's label shows the new value. Example: HP 3 becomes 2, and the label changes
            // from "***Boulder" to "**Boulder".
            hitCollider.GetComponent<Boulder>().boulderHP--;

            berryBush = false;
            bush = false;
            campfire = false;
            flint = false;
            boulder = false;
            tree = false;
            carrot = false;
            grass = false;
            potato = false;



            hitCollider = null;
        }
        else if (tree && hitCollider)
        {
            // Lowers treeHP by one. Trees.Update destroys the tree once the value reaches 0 or
            // below, so a tree at 5 needs five calls.
            hitCollider.GetComponent<Trees>().treeHP--;

            berryBush = false;
            bush = false;
            campfire = false;
            flint = false;
            boulder = false;
            tree = false;
            carrot = false;
            grass = false;
            potato = false;

            hitCollider = null;
        }
    }
}
