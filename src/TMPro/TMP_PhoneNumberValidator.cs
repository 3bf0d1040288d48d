/*
 * Input validator that accepts only digits and builds a phone number shaped like (123) 456-7890 as
 * digits are typed, adding the brackets, space and hyphen itself.
 */
using UnityEngine;
using System;
using TMPro;

namespace TMPro
{
    [Serializable]
    public class TMP_PhoneNumberValidator : TMP_InputValidator
    {
        
        // Custom text input validation function
        public override char Validate (ref string text, ref int pos, char ch)
        {
            Debug.Log("Trying to validate...");
            // Check if input character is a number between 0 and 9
            if (ch < 48 || ch > 57)
                return (char)0;
            
            // The case comes from the current text length, not the digit count; cases 4, 5 and 9
            // add a missing separator before the digit. For example, typing 5 into "(12" gives
            // "(125) " with the caret at 6.
            switch (text.Length)
            {
                case 0:
                    text += "(" + ch; pos = 2; break;
                case 1:
                    text += ch; pos = 2; break;
                case 2:    
                    text += ch; pos = 3; break;
                case 3:
                    text += ch + ") "; pos = 6; break;
                case 4:
                    text += ") " + ch; pos = 7; break;
                case 5:    
                    text += " " + ch; pos = 7; break;
                case 6:
                    text += ch; pos = 7; break;
                case 7:
                    text += ch; pos = 8; break;
                case 8:
                    text += ch + "-"; pos = 10; break;
                case 9:
                    text += "-" + ch; pos = 11; break;
                case 10:   
                    text += ch; pos = 11; break;     
                case 11:
                    text += ch; pos = 12; break;
                case 12:
                    text += ch; pos = 13; break;
                case 13:
                    text += ch; pos = 14; break; 
                // At length 14 the number is complete, so nothing is appended and the caret stays
                // at the end.
                default:
                    pos = 14; break;
            }
            // Return the character
            return ch;
        }

    }

}
