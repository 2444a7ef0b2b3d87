/*
 * Writes the name of each object it collides with to the Unity console when contact begins; Start
 * and Main are empty.
 */
using UnityEngine;

[System.Serializable]
public class destr : MonoBehaviour
{
    public destr()
    {
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void OnCollisionEnter(Collision col)
    {
        Debug.Log((">> " + col.gameObject.name));
    }
    
    public virtual void Main()
    {
    }
}
