using UnityEngine;

/// <summary>
/// The player's health, hunger, experience and skills. Turns experience into skill points and shows
/// the death menu when health runs out.
/// </summary>
public class PlayerStats : MonoBehaviour {

    public int health;
    public int healthMax;
    public int hunger;
    public int hungerMax;
    public int exp;
    public int expReq;
    public int skillPoints;
    public int issuedSkillPoints;

    public bool skill1;
    public bool skill2;
    public bool skill3;
    public bool skill4;
    public bool skill5;

    public GameObject deathMenu;

	// Update is called once per frame
	void Update () {
        // Each full expReq of experience becomes one skill point; the rest carries over.
        while (exp >= expReq)
        {
            exp -= expReq;
            skillPoints += 1;
        }

        if (health <= 0)
        {
            deathMenu.SetActive(true);
        }
	}
}
