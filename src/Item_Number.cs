/*
 * Swaps this object's sprite to the serialized sprite at the given index; indices outside the
 * array throw.
 */
using UnityEngine;

public class Item_Number : MonoBehaviour
{
    [SerializeField]
    private Sprite[] m_sprite = new Sprite[2];

    public void SetItem(int num)
    {
        var renderer = gameObject.GetComponent<SpriteRenderer>();
        renderer.sprite = m_sprite[num];
    }

}
