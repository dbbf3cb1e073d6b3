/*
 * Prints a text banner from command-line arguments, or shows help when parsing fails. The base
 * class receives the arguments and exposes ParseErrors and an Options lookup keyed by the names
 * declared in the attributes. The constructor then reads the banner text, the optional "-c" fill
 * character and the "-i" flag and passes them to Banner.CreateBanner.
 */
using System;
using dravera.org;
namespace banner
{
    [Application(HelpOptions=new string[]{"h"}, OptionPrefixes=new char[]{'-'}, ThrowParsingExceptions=false)]
    [Option("BannerText", IsAnonymous=true, ShortDescription="Banner Text", 
                LongDescription="The text to display in the banner", 
                ValuePresence=OptionAttributeValuePresence.Required,
                IsOptional=false)]
    [Option("c", IsAnonymous=false, ShortDescription="The character used to create the banner", 
                LongDescription="The character used to create the banner", 
                ValuePresence=OptionAttributeValuePresence.Optional,
                IsOptional=true)]
    [Option("i", IsAnonymous=false, ShortDescription="Display banner in italic", 
                LongDescription="Display banner in italic", 
                ValuePresence=OptionAttributeValuePresence.None,
                IsOptional=true)]
    class Program:CommandLineBase
    {
        static void Main(string[] args)
        {
            // All work happens in the constructor, so the instance is not kept.
            new Program(args);
        }
        public Program(string[] args)
            :base(args)
        {
            // The base constructor runs before this body, so Options and ParseErrors are already
            // filled in here.
            if(!ParseErrors)
            {
                string bannerChar = "";
                // "#" is used when "-c" is absent or has no value.
                if(Options["c"].Value != null)
                    bannerChar = Options["c"].Value;
                else
                    bannerChar = "#";
                // "-i" takes no value, so only its presence is passed as the italic flag.
                Console.Write(Banner.CreateBanner(Options["BannerText"].Value, bannerChar, "  ", " ",Options["i"].IsPresent));
            }
            else
            {
                ShowHelp();
            }
        }
    }

}
