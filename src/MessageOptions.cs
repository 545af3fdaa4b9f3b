/*
 * Serializable holder for message strings, kept next to one list per kind of value. The ValueType
 * enum names those kinds, with None for no value.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class MessageOptions
{
    public enum ValueType
    {
        //Specifies that the value is unspecified (not used).
        None,
        //Specifies that the value is a UnityEngine.Object.
        Object,
        //Specifies that the value is a string.
        Text,
        //Specifies that the value is a numeric type.
        Numeric,
        //Specifies that the value is a Vector2.
        Vector2,
        //Specifies that the value is a Vector3.
        Vector3,
    }

    /// <summary>
    /// Each list is created empty at construction, so none starts out null.
    /// </summary>
    public List<string> message = new List<string>();
    public List<ValueType> type = new List<ValueType>();
    public List<UnityEngine.Object> obj = new List<UnityEngine.Object>();
    public List<string> text = new List<string>();
    public List<float> num= new List<float>();
    public List<UnityEngine.Vector2> vect2 = new List<UnityEngine.Vector2>();
    public List<UnityEngine.Vector3> vect3 = new List<UnityEngine.Vector3>();
}
