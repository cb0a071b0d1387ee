using UnityEngine;

/// <summary>
/// Sits on each car: change() paints all of the car's body materials with one new colour. The
/// materials are shared assets, so the car keeps the colour in the world too.
/// </summary>
public class change_material : MonoBehaviour
{
    public Material[] materials = new Material[0];

    public void change()
    {
        Color color = Random.ColorHSV();
        for (int i = 0; i < materials.Length; i++)
        {
            materials[i].color = color;
        }
    }
}
