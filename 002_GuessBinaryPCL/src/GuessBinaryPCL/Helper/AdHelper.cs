/*
 * Returns a fixed set of topic keywords about math, science, numbers and "geek" or "nerd" themes.
 * It takes no input and keeps no state.
 */
using System;

namespace GuessBinaryPCL.Helper
{
    public static class AdHelper
    {
        public static string[] GetKeywords()
        {
            // The array initializer runs on every call, so each caller gets a new 34-element array
            // and changing it has no effect on later calls.
            string[] keywords = {
                    "Math app",
                    "Math",
                    "Geek",
                    "Nerd",
                    "Geek tool",
                    "Geek tools",
                    "Geek stuff",
                    "Nerd tool",
                    "Nerd tools",
                    "Nerd stuff",
                    "Nerd app",
                    "Nerd apps",
                    "Geek app",
                    "Geek apps",
                    "Calculator",
                    "Math game",
                    "Math games",
                    "Math apps",
                    "Science app",
                    "Science game",
                    "Science apps",
                    "Science games",
                    "Science",
                    "Numbers",
                    "Number",
                    "Number game",
                    "Number games",
                    "Mental math",
                    "Mental app",
                    "Mental game",
                    "Big bang theory",
                    "Computer science",
                    "Numeral",
                    "Numeral system"};
            return keywords;
        }
    }
}
