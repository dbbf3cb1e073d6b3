/*
 * Parses arguments against option attributes declared on the derived class and records presence
 * and values on those attribute instances. Arguments starting with a prefix name an option, and
 * others fill anonymous options in order. ShowHelp lists them with the first prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace dravera.org;

public class ApplicationAttribute:Attribute
{
    public string[] HelpOptions;
    public char[] OptionPrefixes;
    public bool ThrowParsingExceptions;
}

public enum OptionAttributeValuePresence
{
    Required, Optional, None
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple=true)]
public class OptionAttribute(string name):Attribute
{
    public string Name = name, ShortDescription, LongDescription, Value;
    public bool IsAnonymous, IsOptional, IsPresent;
    public OptionAttributeValuePresence ValuePresence;
}

public class CommandLineBase
{
    public Dictionary<string, OptionAttribute> Options = new();
    public bool ParseErrors;
    ApplicationAttribute application;
    public CommandLineBase(string[] args)
    {
        application = GetType().GetCustomAttribute<ApplicationAttribute>();
        foreach(OptionAttribute option in GetType().GetCustomAttributes<OptionAttribute>())
            Options[option.Name] = option;
        for(int i = 0; i < args.Length; i++)
        {
            // The length check keeps a lone prefix character from counting as a named option.
            bool named = args[i].Length > 1 && application.OptionPrefixes.Contains(args[i][0]);
            // Only one prefix character is stripped, so "--x" looks up "-x".
            OptionAttribute option = named ? Options.GetValueOrDefault(args[i][1..]) : Options.Values.FirstOrDefault(o => o.IsAnonymous && !o.IsPresent);
            // An unknown name, no free anonymous slot, or naming an anonymous option stops
            // parsing.
            ParseErrors = option == null || named && option.IsAnonymous;
            if(ParseErrors)
                break;
            option.IsPresent = true;
            // Named options taking a value consume the next argument when one exists, so "-o out"
            // sets Value to "out" and skips it.
            if(!named || option.ValuePresence != OptionAttributeValuePresence.None && ++i < args.Length)
                option.Value = args[i];
        }
        // Missing required options count as errors even when parsing stopped early.
        ParseErrors |= Options.Values.Any(o => !o.IsOptional && !o.IsPresent);
        if(ParseErrors && application.ThrowParsingExceptions)
            throw new ArgumentException("Cannot parse the arguments");
    }
    public void ShowHelp()
    {
        foreach(OptionAttribute option in Options.Values)
            Console.WriteLine((option.IsAnonymous ? "" : application.OptionPrefixes[0] + "") + option.Name + "  " + option.LongDescription);
    }
}
