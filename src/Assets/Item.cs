/*
 * Serializable item data: name, sprite, price, book objects and required ingredient names.
 */
using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public class Item
{
    public string name;
    public Sprite spriteObj;
    public int priceOfTheObj;
    public GameObject[] activeOnBook;
    public List<string> ingNeedForCreate = new List<string>();


}
