/*
 * A story card is card data plus prerequisite entries and one list of consequences for each choice
 * side. A consequence and a prerequisite each hold a type tag plus a token subtype, a number and a
 * string, and StoryHelpers reads only the fields that the tag needs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class StoryConsequence
{
    public StoryConsequenceType Type;

    public CardSubType TokenTypeValue;
    public int NumericValue;
    public string StringValue;

	/// <summary>
	/// The number and string default to 0 and null; a chain consequence, for example, passes its
	/// target card ID as stringvalue.
	/// </summary>
	public StoryConsequence(StoryConsequenceType type, CardSubType cardType, int intvalue = 0, string stringvalue = null)
	{
        Type = type;
        TokenTypeValue = cardType;
        NumericValue = intvalue;
        StringValue = stringvalue;
    }
}

public class StoryPrerequisite
{
    public StoryPrerequitieType Type;

    public CardSubType TokenTypeValue;
    public int NumericValue;
    public string StringValue;

    public StoryPrerequisite(StoryPrerequitieType type, CardSubType cardType, int intvalue = 0, string stringvalue = null)
    {
        Type = type;
        TokenTypeValue = cardType;
        NumericValue = intvalue;
        StringValue = stringvalue;
    }
}

public class StoryCard : BaseCard
{
    public List<StoryPrerequisite> Prerequisites = new List<StoryPrerequisite>();

    /// <summary>
    /// StoryHelpers.ResolveConsequence applies one of these entries at a time.
    /// </summary>
    public List<StoryConsequence> LeftConsequences = new List<StoryConsequence>();
    public List<StoryConsequence> RightConsequences = new List<StoryConsequence>();

    public void AddPrerequisite(StoryPrerequisite p)
    {
        Prerequisites.Add(p);
    }

    public void AddLeftConsequence(StoryConsequence c)
    {
        LeftConsequences.Add(c);
    }

    public void AddRightConsequence(StoryConsequence c)
    {
        RightConsequences.Add(c);
    }
}
