/*
 * Sets this object's sprite from a serialized array, ten slots by default, chosen by index.
 */
using UnityEngine;


public class Roll_Number : MonoBehaviour
{
    [SerializeField]
    private Sprite[] m_sprite = new Sprite[10];

    public void SetNumber(int num)
    {
        var renderer = gameObject.GetComponent<SpriteRenderer>();
        renderer.sprite = m_sprite[num];
    }

}
