/*
 * A serializable store item that pairs a productId with its type, Consumable by default or
 * NonConsumable.
 */
using System;
using UnityEngine;

[Serializable]
public class Product
{
    public string productId;
    public ProductType type = ProductType.Consumable;

    public enum ProductType
    {
        Consumable, NonConsumable
    }
}
