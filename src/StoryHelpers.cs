/*
 * Supplies story text and rules for story cards. It fills a name placeholder with a random full
 * name and gives the long and the short text for each ending. ResolveConsequence applies one
 * consequence to the shared GameState: it moves a token card from the token deck into the
 * consequence queue, queues a chain card by ID, or removes a player token and refreshes the
 * inventory. CheckStoryPrerequisites reads the token deck and the player's tokens without changing
 * them. Both rely on GameState.Instance already existing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class StoryHelpers
{
    // Example random names to fill in
    public static string[] FirstNames = new string[] { "Ada", "Bram", "Corin", "Delia", "Emrys", "Fenna", "Gideon", "Hester", "Ivo", "Juno", "Kasimir", "Lorna", "Milo", "Nerys", "Otto", "Petra", "Quill", "Rosalind", "Silas", "Tamsin", "Ulric", "Vesna", "Wren", "Xavi" };
    /// <summary>
    /// GeneratePersonDesc takes both indices from FirstNames' length, so the two arrays must stay
    /// the same size (24 each here).
    /// </summary>
    public static string[] LastNames = new string[] { "Ashgrove", "Brightwater", "Corriden", "Dunmore", "Elsworth", "Fairwick", "Gallow", "Hartwell", "Ironside", "Juniper", "Kettleby", "Larkspur", "Marlowe", "Nettleton", "Oakhurst", "Penhallow", "Quarry", "Rookwood", "Sallow", "Thistlewood", "Underhill", "Vane", "Whitlock", "Yarrow" };

    /// <summary>
    /// Replaces every "[NAME]" in source with one generated name; e.g. n0=0 and n1=2 give "Ada
    /// Corriden". Text without the placeholder comes back unchanged, and source must not be null.
    /// </summary>
    public static string GeneratePersonDesc(string source)
    {
        // A mismatch is only logged, and the method goes on using FirstNames' length for both
        // arrays.
        if(FirstNames.Length != LastNames.Length)
        {
            Debug.LogError("Somehow the names are broken");
        }

        int l = FirstNames.Length;

        // Range(int, int) excludes the upper bound, so each index runs from 0 to l-1.
        int n0 = UnityEngine.Random.Range(0, l);
        int n1 = UnityEngine.Random.Range(0, l);

        // Re-rolls the last-name index until it differs from the first, so a name never pairs
        // matching positions such as "Ada Ashgrove". This needs at least two names to end.
        while(n0 == n1)
        {
            n1 = UnityEngine.Random.Range(0, l);
        }

        return source.Replace("[NAME]", FirstNames[n0] + " " + LastNames[n1]);
    }

    /// <summary>
    /// Gives the long closing text for each ending, case for case with the short summaries below.
    /// </summary>
    public static string GetTextFromEndingTYpe(EndingTypes endingType)
    {
        string s = string.Empty;

        switch(endingType)
        {
            case EndingTypes.DOGS_AND_HUMANS_ENOUGH_PROVS:
                {
                    s = "You have food, supplies, an assortment of friends, and a few humans to provide intellectual stimuli. It could be better. There could be more dogs on the ship, but space is at a premium and nothing is perfect.";
                    break;
                }
            case EndingTypes.DOGS_AND_HUMANS_NOT_ENOUGH_PROVS:
                {
                    s = "You were convinced of your calculations, confident that this would end well. Unfortunately, something went wrong somewhere. Hunger makes monsters of the human survivors and it isn’t long before they discuss how best to serve up a steak of pup. The dogs act first, however, making short work of the humans. The last thing you see before they tear out your throat is one of the dogs clambering into the pilot seat.";
                    break;
                }
            case EndingTypes.ALIVE_ALONE:
                {
                    s = "The silence of the escape pod sits on your shoulders like an accusation. You have everything you need to survive, and nothing you need to be human.";
                    break;
                }
            case EndingTypes.DEAD_INJURIES:
                {
                    s = "It was bound to happen. You crumple into a puddle of your own blood, exhausted of even the impulse to survive. It does not take long for the alien to find you.";
                    break;
                }
            case EndingTypes.DEAD_STRESS:
                {
                    s = "The human mind can only take so much. Yours ruptures under the weight of this waking nightmare, and you soon find yourself unable to do more than sit, sip coffee, and repeat to a room full of flames, ‘This is fine.’";
                    break;
                }
            case EndingTypes.DOGS_ENOUGH_PROVS:
                {
                    s = "Though you occasionally find yourself lonely for human conversation, the dogs prove gregarious company, warm and endlessly interested in your every word. By the time help finds you, you’ve devolved into a language of barks and simulated tail-wags but hey, it could be worse.";
                    break;
                }
            case EndingTypes.DOGS_NOT_ENOUGH_PROVS:
                {
                    s = "The long journey to safety is one hounded by hunger. Fortunately, your canine friends prove indiscriminate in their choice of victuals. You lose a leg to their appetites before help finally finds your escape pod.";
                    break;
                }
            case EndingTypes.MONSTER:
                {
                    s = "Finally, you can <b>see</b>. Through the membranous tessellations of a thousand eyes, each brighter than the last, its mucus and its skin like the taste of pale evenings between your teeth. It is beautiful. It is better than beautiful. It is you.";
                    break;
                }
            case EndingTypes.PEOPLE_ENOUGH_PROVS:
                {
                    s = "You weren’t sure it was possible, but you did it. You have saved your crewmates and salvaged enough provisions to keep cannibalism from the menu. Well done.";
                    break;
                }
            case EndingTypes.PEOPLE_NOT_ENOUGH_PROVS:
                {
                    s = "It does not end well. Hunger wefts your motley group into a horror show of cannibalism and sudden cruelties. A few of you survive the violence, but it is at ghastly cost.";
                    break;
                }
            case EndingTypes.PLUSHIES:
                {
                    s = "Upon ejecting from the doomed ship, you discover, to your delight, that the plushies are not only sapient but also incredibly gifted at engineering. Together, you found a new civilization, one built on an axis of compassion and fluff.";
                    break;
                }
            case EndingTypes.OUT_OF_CARDS:
                {
                    s = "You suddenly realise there are no more valid cards in your story card deck. You wonder if this game is still under construction.";
                    break;
                }
            // Values without a case get a fixed placeholder string.
            default:
                {
                    s = "err ?";
                    break;
                }
        }

        return s;
    }

    /// <summary>
    /// Gives the one-line summary with the ending's title, mostly wrapped in Unity rich-text bold
    /// tags.
    /// </summary>
    public static string GetDescriptionFromEndingType(EndingTypes endingType)
    {
        string r = string.Empty;

        switch(endingType)
        {
            case EndingTypes.DOGS_AND_HUMANS_ENOUGH_PROVS:
                {
                    r = "You escape with everything you need for happiness [You found the <b>ODDLY MEH</b> ending] ";
                    break;
                }
            case EndingTypes.DOGS_AND_HUMANS_NOT_ENOUGH_PROVS:
                {
                    r = "You escape without enough provisions, a number of folk, and a variety of dogs [You found the <b>SURPRISINGLY DARK</b> ending]";
                    break;
                }
            case EndingTypes.ALIVE_ALONE:
                {
                    r = "You escaped alone and with ample provisions for yourself. [You found the <b>SELFISH ASSHOLE</b> ending]";
                    break;
                }
            case EndingTypes.DEAD_INJURIES:
                {
                    r = "You die of your injuries [You found the <b>DEAD IN THE WATER</b> ending]";
                    break;
                }
            case EndingTypes.DEAD_STRESS:
                {
                    r = "You give into the stress [You found the <b>THIS IS FINE</b> ending]";
                    break;
                }
            case EndingTypes.DOGS_ENOUGH_PROVS:
                {
                    r = "You escaped with many of the dogs! [You found the <b>DOG-TASTIC</b> ending]";
                    break;
                }
            case EndingTypes.DOGS_NOT_ENOUGH_PROVS:
                {
                    r = "You escaped with a few of the dogs and even less of the provisions. [You found the <b>DOG-GONE DAYS</b> ending]";
                    break;
                }
            case EndingTypes.MONSTER:
                {
                    r = "Monster ending [You found the <b>MONSTROUS</b> ending]";
                    break;
                }
            case EndingTypes.PEOPLE_ENOUGH_PROVS:
                {
                    r = "You escaped with everyone! [You found the <b>CANONICALLY HAPPY</b> ending.]";
                    break;
                }
            case EndingTypes.PEOPLE_NOT_ENOUGH_PROVS:
                {
                    r = "You escaped with all of the passengers, but insufficient provisions. [You found the <b>CANNIBALISM</b> ending]";
                    break;
                }
            case EndingTypes.PLUSHIES:
                {
                    r = "You escape with only the plushies [You found the FLUFFY ending]";
                    break;
                }
            case EndingTypes.OUT_OF_CARDS:
                {
                    r = "You found the <b>ERROR_OUT_OF_CARDS</b> ending... Err, oh dear, how embarrassing. Sorry about that.";
                    break;
                }
            // Values without a case get the UNKNOWN ending text.
            default:
                {
                    r = "You found the UNKNOWN ending, this means something is very broken.";
                    break;
                }
        }

        return r;
    }

    /// <summary>
    /// Handles three consequence types and ignores all others. NumericValue is never read here.
    /// </summary>
    public static void ResolveConsequence(StoryConsequence c)
    {
        if(c.Type == StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE)
        {
            List<TokenCard> matchingCards = new List<TokenCard>();

            foreach (TokenCard card in GameState.Instance.TokenDeck)
            {
                if(card.SubType == c.TokenTypeValue)
                {
                    matchingCards.Add(card);
                }
            }

            // A random index picks each match with the same chance. Assumes the token deck still
            // holds at least one card of this type. An empty list throws on the index.
            TokenCard picked = matchingCards[UnityEngine.Random.Range(0, matchingCards.Count)];

            // The card is queued first and then removed from the deck, so later consequences in
            // the same or another turn cannot present the same token again.
            GameState.Instance.EnqueueConsequenceCard(picked);

            GameState.Instance.TokenDeck.Remove(picked);
        }
        else if (c.Type == StoryConsequenceType.CHAIN_EVENT)
        {
            // Only CHAIN cards whose ID equals StringValue are chosen, from the whole catalogue, as
            // the deck drops chain cards when it reaches them. If no card has that ID, nothing
            // happens.
            foreach (StoryCard card in Database.StoryCards.Values)
            {
                // Only the first matching card in the dictionary's enumeration order is queued.
                if(card.SubType == CardSubType.CHAIN && card.ID == c.StringValue)
                {
                    GameState.Instance.EnqueueConsequenceCard(card);
                    break;
                }
            }
        }
        else if(c.Type == StoryConsequenceType.REMOVES_TOKEN_OF_TYPE)
        {
            // Removes one random player token of the given type. This assumes the player holds at
            // least one, because the index throws when the list is empty.
            List <TokenCard> matchingCards = new List<TokenCard>();

            foreach(TokenCard card in GameState.Instance.PlayerTokens)
            {
                if(card.SubType == c.TokenTypeValue) // note we don't check prerequisities
                {
                    matchingCards.Add(card);
                }
            }

            // Removes one matching token from PlayerTokens; List.Remove drops its first
            // occurrence.
            GameState.Instance.PlayerTokens.Remove(matchingCards[UnityEngine.Random.Range(0, matchingCards.Count)]);

            // Refreshes the shown inventory to match the shorter PlayerTokens list.
            GameState.Instance.RefreshInventory();
        }
    }

    /// <summary>
    /// Returns true when every known prerequisite passes, and also when the list is empty.
    /// Prerequisite types with no branch here are ignored.
    /// </summary>
    public static bool CheckStoryPrerequisites(StoryCard c)
    {
        bool isGood = true;

        if(c.Prerequisites.Count >= 1)
        {
            foreach (StoryPrerequisite p in c.Prerequisites)
            {
                // Returns at once, so entries after it are never checked.
                if (p.Type == StoryPrerequitieType.IS_CHAIN_EVENT)
                {
                    // this card must not be accessible from the deck, it can only come up when a consequence refers to it
                    return false;
                }
                else if(p.Type == StoryPrerequitieType.MUST_HAVE_TOKEN_OF_TYPE_IN_DECK)
                {
                    // Looks at the token deck, not the player's tokens, and one card of the
                    // subtype is enough to pass.
                    bool hasType = false;

                    foreach(TokenCard card in GameState.Instance.TokenDeck)
                    {
                        if(card.SubType == p.TokenTypeValue)
                        {
                            hasType = true;
                            break;
                        }
                    }

                    if(!hasType)
                    {
                        // After a failure the loop breaks, so later entries, IS_CHAIN_EVENT
                        // included, are skipped and the result is false.
                        isGood = false;
                        break;
                    }
                }
                else if (p.Type == StoryPrerequitieType.MUST_HAVE_AT_LEAST_X_TOKENS_OF_TYPE)
                {
                    // Counts the player's tokens of the subtype. With NumericValue 2 and one match
                    // the check fails, and NumericValue 0 always passes.
                    int count = 0;

                    for (int i =0 ;i < GameState.Instance.PlayerTokens.Count; i++)
                    {
                        if (GameState.Instance.PlayerTokens[i].SubType == p.TokenTypeValue)
                        {
                            count++;
                        }
                    }

                    if(count < p.NumericValue)
                    {
                        isGood = false;
                        break;
                    }
                }
            }
        }

        return isGood;
    }
}
