using System;
using System.Text.RegularExpressions;

namespace GdPictureJobs
{
    /// <summary>
    /// Parses switches of the form -name, --name or /name, with a value after a space, '=' or ':';
    /// a switch with no value is stored as "true".
    /// </summary>
    internal class Arguments
    {
        // Variables
        private System.Collections.Specialized.StringDictionary Parameters;
        
        // Constructor
        public Arguments(string[] Args)
        {
            Parameters = new System.Collections.Specialized.StringDictionary();

            // The split is capped at 3 parts, so in "/p:a:b" the value is "a:b"; a leading "-" on
            // a value such as "-5" is read as a new switch.
            Regex Spliter = new Regex(@"^-{1,2}|^/|=|:",
                RegexOptions.IgnoreCase | RegexOptions.Compiled);
            
            // Strips one optional quote, single or double, from each end of the value.
            Regex Remover = new Regex(@"^['""]?(.*?)['""]?$",
                RegexOptions.IgnoreCase | RegexOptions.Compiled);

            String Parameter = null;
            String[] Parts;

            // Valid parameters forms:
            // {-,/,--}param{ ,=,:}((",')value(",'))
            // Examples: 
            // -param1 value1 --param2 /param3:"Test-:-work" 
            //   /param4=happy -param5 '--=nice=--'
            foreach (string Txt in Args)
            {
                // Look for new parameters (-,/ or --) and a
                // possible enclosed value (=,:); text without them is a value
                Parts = Regex.IsMatch(Txt, @"^(-|/)") ? Spliter.Split(Txt, 3) : new[] { Txt };

                switch (Parts.Length)
                {
                    // Found a value (for the last parameter 
                    // found (space separator))
                    case 1:
                        if (Parameter != null)
                        {
                            // The first value given for a name wins; later duplicates are ignored.
                            if (!Parameters.ContainsKey(Parameter))
                            {
                                Parts[0] =
                                    Remover.Replace(Parts[0], "$1");

                                Parameters.Add(Parameter, Parts[0]);
                            }
                            Parameter = null;
                        }
                        // else Error: no parameter waiting for a value (skipped)
                        break;

                    // Found just a parameter
                    // The last parameter is still waiting. 
                    // With no value, set it to true.
                    case 2:
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter))
                                Parameters.Add(Parameter, "true");
                        }
                        Parameter = Parts[1];
                        break;

                    // Parameter with enclosed value
                    case 3:
                        // The last parameter is still waiting. 
                        // With no value, set it to true.
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter))
                                Parameters.Add(Parameter, "true");
                        }

                        Parameter = Parts[1];

                        // Remove possible enclosing characters (",')
                        if (!Parameters.ContainsKey(Parameter))
                        {
                            // The quotes are stripped only when the value is stored, so a repeated
                            // switch keeps its first value.
                            Parts[2] = Remover.Replace(Parts[2], "$1");
                            Parameters.Add(Parameter, Parts[2]);
                        }

                        Parameter = null;
                        break;
                }
            }
            // In case a parameter is still waiting
            if (Parameter != null)
            {
                if (!Parameters.ContainsKey(Parameter))
                    Parameters.Add(Parameter, "true");
            }
        }

        public string this[string Param]
        {
            get
            {
                // StringDictionary keys are case-insensitive, and a switch that was never given
                // returns null.
                return (Parameters[Param]);
            }
        }
    }
}
