/*
 * Drives the game as a player would and checks both the GameState and the text screen that Player
 * renders. Moves go through Scene's "drag", "release" and "click" commands. The scene is shared
 * and the tests run one after another, so each test first reaches a known point with Scene.NewGame
 * or Scene.ToGameOver. The asserts read screen lines such as "MainText: ", "LeftText: ", "[Current
 * Story Card]" and "[Token_n]".
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job, played through the player's scene and commands.</summary>
public class JobTests
{
    [Fact]
    public void TitleScreenShowsAtStartWithTheDeckAndInventoryHidden()
    {
        // TitleScreen is captured in Scene's static constructor before any test plays. The pattern
        // needs a TitleText line with something visible after the colon.
        Assert.Matches(@"(?m)^TitleText: \S", Scene.TitleScreen);
        Assert.DoesNotContain("TitleText: CONGRATULATIONS", Scene.TitleScreen);
        Assert.DoesNotContain("TitleText: YOU DIED", Scene.TitleScreen);
        Assert.Contains("IntroText: Of the many interstellar tribulations", Scene.TitleScreen);
        Assert.Contains("ButtonText: START RUNNING", Scene.TitleScreen);
        // Bracketed lines list the cards and tokens on screen, so the title shows none.
        Assert.DoesNotContain("[", Scene.TitleScreen);
        Assert.False(Scene.TitleDeckShown);
        Assert.False(Scene.TitleInventoryShown);
    }

    [Fact]
    public void StartDealsAPlayableStoryCardFaceDownThatFlipsAndReachesTheUI()
    {
        // The continue button is clicked directly rather than through the "click" command. The
        // dealt card is read after two frames, while it still faces away at a y rotation of 180.
        Scene.ToGameOver();
        Scene.Player.ContinueButton.onClick.Invoke();
        Engine.RunFrame(Player.FrameTime);
        Engine.RunFrame(Player.FrameTime);
        CardBehaviour dealt = Scene.State.CurrentCard;
        Assert.Equal(180f, dealt.transform.eulerAngles.y, 1);

        // After Player.Run the same card is listed as face up, with its text as MainText.
        Scene.Player.Run();
        string screen = Scene.Player.Screen();
        StoryCard card = Assert.IsType<StoryCard>(dealt.Card);
        Assert.True(StoryHelpers.CheckStoryPrerequisites(card));
        // The dealt card has left the story deck, and the deck still holds more cards.
        Assert.DoesNotContain(card, Scene.State.StoryDeck);
        Assert.NotEmpty(Scene.State.StoryDeck);
        Assert.Contains("MainText: " + card.Text, screen);
        Assert.Contains("[Current Story Card] " + card.TextureInfo.texture.name + ", face up", screen);
        // No side hint shows until the card is dragged, though the UIHandler already holds both
        // texts.
        Assert.DoesNotContain("LeftText", screen);
        Assert.DoesNotContain("RightText", screen);
        UIHandler ui = Object.FindObjectsOfType<UIHandler>().Single();
        Assert.Equal(card.LeftText, ui.LeftText.text);
        Assert.Equal(card.RightText, ui.RightText.text);
    }

    [Fact]
    public void DraggingTiltsTheCardAndShowsTheHintOfThatSide()
    {
        Scene.NewGame();
        // The number is a horizontal drag in pixels: -400 reaches the left drop zone and 400 the
        // right one.
        string left = Scene.Do("drag -400");
        Assert.Contains("LeftText: ", left);
        Assert.DoesNotContain("RightText", left);
        Assert.True(Scene.State.CurrentCard.LeftDropzone);

        string right = Scene.Do("drag 400");
        Assert.Contains("RightText: ", right);
        Assert.DoesNotContain("LeftText", right);

        // A 30 pixel drag reaches neither zone, so neither hint shows.
        string middle = Scene.Do("drag 30");
        Assert.DoesNotContain("LeftText", middle);
        Assert.DoesNotContain("RightText", middle);
        // Releases the card so the shared scene is not left mid-drag.
        Scene.Do("release");
    }

    [Fact]
    public void LettingGoOutsideADropZoneSnapsTheCardBack()
    {
        Scene.NewGame();
        CardBehaviour card = Scene.State.CurrentCard;
        // The small drag tilts the card without entering a drop zone.
        Assert.Contains("tilted", Scene.Do("drag 30"));

        string screen = Scene.Do("release");
        Assert.Same(card, Scene.State.CurrentCard);
        Assert.False(card.IsDead);
        // Snapping back restores the z rotation to 0, and the same live card stays current.
        Assert.Equal(0f, card.transform.eulerAngles.z);
        Assert.DoesNotContain("tilted", screen);
        Assert.Equal(PlayStates.PRESENT_STORY, Scene.State.CurrentPlayState);
        Assert.Empty(Scene.State.PlayerTokens);
    }

    [Fact]
    public void ChoosingASideRunsItsConsequencesAndTheCardFallsAway()
    {
        Scene.NewGame();
        StoryCard story = (StoryCard)Scene.State.CurrentCard.Card;
        // Chooses the side that presents a token. If the left side has none, First expects the
        // right side to have one.
        bool left = story.LeftConsequences.Any(c => c.Type == StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE);
        StoryConsequence presents = (left ? story.LeftConsequences : story.RightConsequences)
            .First(c => c.Type == StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE);
        CardBehaviour old = Scene.State.CurrentCard;
        int deck = Scene.State.StoryDeck.Count;

        Scene.Choose(left ? -400 : 400);
        Assert.True(old.IsDead);
        Assert.DoesNotContain(old, Object.FindObjectsOfType<CardBehaviour>());
        // The card presented by the consequence becomes the next card and has been taken out of
        // the token deck.
        TokenCard token = Assert.IsType<TokenCard>(Scene.State.CurrentCard.Card);
        Assert.Equal(presents.TokenTypeValue, token.SubType);
        Assert.DoesNotContain(token, Scene.State.TokenDeck);
        // The story deck is untouched because the next card came from the consequence, not from
        // the story deck.
        Assert.Equal(deck, Scene.State.StoryDeck.Count);
    }

    [Fact]
    public void TakingATokenPutsItInTheNextSlotWithItsFlipAndParticles()
    {
        Scene.NewGame();
        // Plays the left side of up to 20 cards until a token card is current. IsType fails if
        // none turned up.
        for (int i = 0; i < 20 && !(Scene.State.CurrentCard.Card is TokenCard); i++)
        {
            Scene.Choose(-400);
        }
        TokenCard token = Assert.IsType<TokenCard>(Scene.State.CurrentCard.Card);
        // A new token goes in at the index equal to the count already held, so with 3 held it
        // becomes Token_3.
        int slot = Scene.State.PlayerTokens.Count;
        // The right-side hint for a token is "Argh!" for a bad token and "Ok" otherwise.
        Assert.Contains("RightText: " + (token.IsBad ? "Argh!" : "Ok"), Scene.Do("drag 400"));

        string screen = Scene.Do("release");
        Assert.Same(token, Scene.State.PlayerTokens[slot]);
        Assert.Same(Scene.State.TokenSlots[slot].transform, Scene.State.PlayerTokenBehaviours[slot].transform.parent);
        Assert.Contains("[Token_" + slot + "] " + token.TextureInfo.texture.name + ", face up, particles playing", screen);
    }

    [Fact]
    public void TheTwelfthTokenEndsTheGameWithItsEndingOnScreen()
    {
        Scene.NewGame();
        string screen = Scene.ToGameOver();
        Assert.Equal(12, Scene.State.PlayerTokens.Count);
        // This game ended because twelve tokens were held, not because the cards ran out.
        Assert.NotEqual(EndingTypes.OUT_OF_CARDS, Scene.State.EndingType);
        Assert.Contains(Scene.State.Winner ? "TitleText: CONGRATULATIONS" : "TitleText: YOU DIED", screen);
        Assert.Contains(Scene.State.Winner ? "ButtonText: PLAY AGAIN" : "ButtonText: TRY AGAIN", screen);
        Assert.Contains(StoryHelpers.GetTextFromEndingTYpe(Scene.State.EndingType), screen);
        Assert.Contains(StoryHelpers.GetDescriptionFromEndingType(Scene.State.EndingType), screen);
        // Brackets may appear only inside the ending's description text.
        Assert.DoesNotContain("[", screen.Replace(StoryHelpers.GetDescriptionFromEndingType(Scene.State.EndingType), ""));
    }

    [Fact]
    public void PlayingAgainStartsWithAnEmptyInventoryAndFreshDecks()
    {
        Scene.ToGameOver();
        string screen = Scene.Do("click");
        Assert.Empty(Scene.State.PlayerTokens);
        // Clicking on the game-over screen refills the token deck to the full catalogue.
        Assert.Equal(Database.TokenCards.Count, Scene.State.TokenDeck.Count);
        Assert.NotEmpty(Scene.State.StoryDeck);
        Assert.Equal(PlayStates.PRESENT_STORY, Scene.State.CurrentPlayState);
        Assert.Contains("[Current Story Card]", screen);
        Assert.DoesNotContain("[Token_", screen);
    }

    [Fact]
    public void WhenEvenARebuiltDeckHasNoPlayableCardTheGameEndsOutOfCards()
    {
        Scene.NewGame();
        // Setup empties both decks and the held tokens just before a side with no consequences is
        // chosen. The next card must then come from the story deck, and even a rebuilt deck offers
        // nothing playable.
        string screen = Scene.ChooseQuietSide(() =>
        {
            Scene.State.StoryDeck.Clear();
            Scene.State.TokenDeck.Clear();
            Scene.State.PlayerTokens.Clear();
        });
        Assert.Equal(EndingTypes.OUT_OF_CARDS, Scene.State.EndingType);
        Assert.Contains("TitleText: YOU DIED", screen);
        Assert.Contains(StoryHelpers.GetDescriptionFromEndingType(EndingTypes.OUT_OF_CARDS), screen);
    }
}
