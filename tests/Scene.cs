using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps static state and loads its scene once a process, so every test shares one scene
// and they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The player's scene, built once, with the moves a person makes.</summary>
public static class Scene
{
    public static readonly Player Player = new Player();
    public static readonly string TitleScreen;
    public static readonly bool TitleDeckShown, TitleInventoryShown;

    static Scene()
    {
        Player.Run();
        TitleScreen = Player.Screen();
        TitleDeckShown = State.DeckParent.activeSelf;
        TitleInventoryShown = State.TokenInventory.activeSelf;
    }

    public static GameState State
    {
        get { return GameState.Instance; }
    }

    public static string Do(string command)
    {
        return Player.Command(command);
    }

    public static string Choose(int pixels)
    {
        Do("drag " + pixels);
        return Do("release");
    }

    /// <summary>Plays the left side of every card until the game-over screen shows.</summary>
    public static string ToGameOver()
    {
        if (State.CurrentPlayState == PlayStates.TITLE)
        {
            Do("click");
        }
        for (int i = 0; i < 300 && State.CurrentPlayState != PlayStates.GAME_OVER; i++)
        {
            Choose(-400);
        }
        Assert.Equal(PlayStates.GAME_OVER, State.CurrentPlayState);
        return Player.Screen();
    }

    public static string NewGame()
    {
        ToGameOver();
        return Do("click");
    }

    /// <summary>
    /// Plays on until a story card has a side with no consequences, runs setup, and chooses that
    /// side, so that the next card comes from the story deck.
    /// </summary>
    public static string ChooseQuietSide(Action setup)
    {
        for (int i = 0; i < 50; i++)
        {
            StoryCard story = State.CurrentCard.Card as StoryCard;
            if (story != null && (story.LeftConsequences.Count == 0 || story.RightConsequences.Count == 0))
            {
                setup();
                return Choose(story.LeftConsequences.Count == 0 ? -400 : 400);
            }
            Choose(-400);
        }
        throw new InvalidOperationException("no story card with a quiet side came up");
    }

    /// <summary>Distinct catalogue tokens, one for each subtype named, e.g. "ANIMAL PROVISONS".</summary>
    static List<TokenCard> Tokens(string subtypes)
    {
        List<TokenCard> tokens = new List<TokenCard>();
        foreach (string name in subtypes.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
        {
            CardSubType type = (CardSubType)Enum.Parse(typeof(CardSubType), name);
            tokens.Add(Database.TokenCards.Values.First(t => t.SubType == type && !tokens.Contains(t)));
        }
        return tokens;
    }

    /// <summary>On the game-over screen, sets the token deck and the tokens held for act, then puts them back.</summary>
    public static void WithTokens(string deck, string held, Action act)
    {
        ToGameOver();
        List<TokenCard> keptDeck = new List<TokenCard>(State.TokenDeck), keptHeld = new List<TokenCard>(State.PlayerTokens);
        State.TokenDeck.Clear();
        State.TokenDeck.AddRange(Tokens(deck));
        State.PlayerTokens.Clear();
        State.PlayerTokens.AddRange(Tokens(held));
        try
        {
            act();
        }
        finally
        {
            State.TokenDeck.Clear();
            State.TokenDeck.AddRange(keptDeck);
            State.PlayerTokens.Clear();
            State.PlayerTokens.AddRange(keptHeld);
            State.QueuedConsequenceCards.Clear();
        }
    }
}
