/*
 * Each frame, turns this object to face the nearest object carrying the tag in tagg and shows the
 * arrow's mesh only while such a target exists.
 */
using UnityEngine;

namespace Valrito
{
public class lookAt : MonoBehaviour 
{
    public GameObject arrow;

    private float nextFire;

    public bool tago;

    public string tagg = "Enemy";

    void Start()
    {
        tago = false;

    }
    void Update()

    {
        FindEnemy();
    }




   


    void FindEnemy()
    {
        GameObject enemy = null;
            // A tag Unity doesn't define makes the search throw UnityException, so enemy stays
            // null and the arrow is hidden.
            try
            {
                enemy = FindClosestByTag(tagg);
            }

            catch (UnityException)
            {
                print("<color=red>No Enemy Found</color>");
            }
        if (enemy)
        {
            transform.LookAt(enemy.transform);
            arrow.GetComponent<MeshRenderer>().enabled = true;
        }
        else
        {
            arrow.GetComponent<MeshRenderer>().enabled = false;
        }

    }










    GameObject FindClosestByTag(string tag)
    {
        GameObject[] objs = GameObject.FindGameObjectsWithTag(tag);
        GameObject nearestObj = null;
        // Starting at infinity lets the first object win; with no tagged objects, null is
        // returned.
        float currentDistanceSqr = Mathf.Infinity;
        Vector3 position = transform.position;

        foreach (GameObject go in objs)
        {
            Vector3 diff = (go.transform.position - position);
            // Squared lengths keep the ordering without square roots, so distances 3 and 4 compare
            // as 9 and 16.
            float distanceSqr = diff.sqrMagnitude;
            // Strict less-than keeps the earlier object on ties.
            if (distanceSqr < currentDistanceSqr)
            {
                nearestObj = go;
                currentDistanceSqr = distanceSqr;
            }
        }
        return nearestObj;
    }
}
}
