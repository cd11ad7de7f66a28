/*
 * A Text that shows prop's string and colour only once Refresh copies them over; changing prop
 * alone changes nothing on screen.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class CustomFontText : Text
{
    [Serializable]
    public class Properties
    {
        public string textValue;

        public Color topColor = Color.white;
    }

    public Properties prop = new Properties();

    public void Refresh()
    {
        text = prop.textValue;
        color = prop.topColor;
    }
}
