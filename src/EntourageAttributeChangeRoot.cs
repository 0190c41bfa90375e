/*
 * Hides every attribute-change row; ApplyInfo reads neither retinue it is given.
 */
using UnityEngine;

public class EntourageAttributeChangeRoot : MonoBehaviour {

    public EntourageAttributeChangeProp[] attributeChangeProps;

    public void ApplyInfo(C_Retinue baseRetinue, C_Retinue targetRetinue)
    {
        for (int i = 0; i < attributeChangeProps.Length; i++)
            attributeChangeProps[i].Hide();
    }
}
