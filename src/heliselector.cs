using UnityEngine;

public class heliselector : MonoBehaviour
{

    public GameObject[] helis;
    int i;
    /// <summary>
    /// Done in Awake so the chosen model is active before other scripts Start; an index outside the
    /// array throws.
    /// </summary>
    void Awake()
    {
       i = PlayerPrefs.GetInt("helinum", 0);
       helis[i].SetActive(true);
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
