/*
 * Checks single rules directly on GameState, StoryHelpers, Database, QueuedEventManager and
 * CardAnimation, without playing whole games. The rules covered are how endings are picked, when
 * story cards are playable, how consequences move tokens, how fairly tokens are picked, and how
 * the story deck is filtered and rebuilt. Most rule tests use Scene.WithTokens. It fills the token
 * deck and the held tokens with catalogue tokens of the named subtypes on the game-over screen and
 * restores both afterwards. The event and animation tests register static listeners and remove
 * them in finally blocks, because the registry outlives each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths the jobs rest on, through the scene's GameState.</summary>
public class RuleTests
{
    /// <summary>
    /// Each row gives the held subtypes, separated by spaces, then the expected ending and whether
    /// it counts as a win. The rows pin thresholds: one ANIMAL with two PROVISONS wins, but with
    /// one it does not. Two ANIMAL and one PERSON need five PROVISONS, and four is not enough.
    /// </summary>
    [Theory]
    [InlineData("INJURY", EndingTypes.DEAD_INJURIES, false)]
    [InlineData("INJURY HEAL STRESS", EndingTypes.DEAD_STRESS, false)]
    [InlineData("MONSTER MONSTER MONSTER PERSON", EndingTypes.MONSTER, true)]
    [InlineData("ANIMAL PROVISONS PROVISONS", EndingTypes.DOGS_ENOUGH_PROVS, true)]
    [InlineData("ANIMAL PROVISONS", EndingTypes.DOGS_NOT_ENOUGH_PROVS, false)]
    [InlineData("PERSON PERSON PROVISONS PROVISONS", EndingTypes.PEOPLE_ENOUGH_PROVS, true)]
    [InlineData("PERSON PERSON PROVISONS", EndingTypes.PEOPLE_NOT_ENOUGH_PROVS, false)]
    [InlineData("ANIMAL ANIMAL PERSON PROVISONS PROVISONS PROVISONS PROVISONS PROVISONS", EndingTypes.DOGS_AND_HUMANS_ENOUGH_PROVS, true)]
    [InlineData("ANIMAL ANIMAL PERSON PROVISONS PROVISONS PROVISONS PROVISONS", EndingTypes.DOGS_AND_HUMANS_NOT_ENOUGH_PROVS, false)]
    [InlineData("STRESS STRESS_RELIEF", EndingTypes.PLUSHIES, true)]
    [InlineData("INJURY HEAL PROVISONS", EndingTypes.ALIVE_ALONE, true)]
    public void EndGameChoosesTheEndingFromTheTokensHeld(string held, EndingTypes ending, bool winner)
    {
        // The token deck is empty, and EndGame is called directly, so only the held tokens decide.
        Scene.WithTokens("", held, () =>
        {
            Scene.State.EndGame();
            Assert.Equal(ending, Scene.State.EndingType);
            Assert.Equal(winner, Scene.State.Winner);
            Assert.Equal(PlayStates.GAME_OVER, Scene.State.CurrentPlayState);
        });
    }

    /// <summary>
    /// Rows give a card ID, the token deck subtypes, the held subtypes and the expected result.
    /// STORY_0 is playable with an ANIMAL in the deck and none held, but not with only a PERSON in
    /// the deck and an ANIMAL held. CHAIN_0_0 needs two ANIMAL held, so ANIMAL with PERSON fails.
    /// CHAIN_0_1 and STORY_4 are unplayable in every row.
    /// </summary>
    [Theory]
    [InlineData("CHAIN_0_1", "ANIMAL", "ANIMAL ANIMAL", false)]
    [InlineData("STORY_0", "ANIMAL", "", true)]
    [InlineData("STORY_0", "PERSON", "ANIMAL", false)]
    [InlineData("CHAIN_0_0", "ANIMAL", "ANIMAL ANIMAL", true)]
    [InlineData("CHAIN_0_0", "ANIMAL", "ANIMAL PERSON", false)]
    [InlineData("STORY_4", "PERSON", "PROVISONS", false)]
    [InlineData("STORY_4", "ANIMAL", "", false)]
    public void AStoryCardIsPlayableOnlyWhenAllItsPrerequisitesHold(string id, string deck, string held, bool playable)
    {
        Scene.WithTokens(deck, held, () => Assert.Equal(playable, StoryHelpers.CheckStoryPrerequisites(Database.StoryCards[id])));
    }

    [Fact]
    public void APresentedTokenLeavesTheDeckForTheQueueAndARemovedOneLeavesTheRedrawnInventory()
    {
        // Index 1 is the PERSON in the deck and the PROVISONS held.
        Scene.WithTokens("ANIMAL PERSON", "ANIMAL PROVISONS", () =>
        {
            TokenCard person = Scene.State.TokenDeck[1], provision = Scene.State.PlayerTokens[1];
            // Presenting moves the matching token out of the deck into QueuedConsequenceCards
            // instead of into the held tokens.
            StoryHelpers.ResolveConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.PERSON));
            Assert.Same(person, Scene.State.QueuedConsequenceCards.Single());
            Assert.DoesNotContain(person, Scene.State.TokenDeck);

            // Removing ANIMAL leaves only the provision, and the token behaviours are rebuilt to
            // match the held list.
            StoryHelpers.ResolveConsequence(new StoryConsequence(StoryConsequenceType.REMOVES_TOKEN_OF_TYPE, CardSubType.ANIMAL));
            Assert.Same(provision, Scene.State.PlayerTokens.Single());
            Assert.Same(provision, Scene.State.PlayerTokenBehaviours.Single().Card);
        });
    }

    [Fact]
    public void EachMatchingTokenIsPresentedAboutAsOftenAsTheOthers()
    {
        // Three distinct PERSON tokens are used. Presenting removes the picked one, so the deck is
        // refilled after every draw and the queue is emptied by Dequeue.
        Scene.WithTokens("PERSON PERSON PERSON", "", () =>
        {
            List<TokenCard> persons = new List<TokenCard>(Scene.State.TokenDeck);
            Dictionary<BaseCard, int> picks = persons.ToDictionary(t => (BaseCard)t, t => 0);
            for (int i = 0; i < 3000; i++)
            {
                StoryHelpers.ResolveConsequence(new StoryConsequence(StoryConsequenceType.PRESENTS_TOKEN_OF_TYPE, CardSubType.PERSON));
                picks[Scene.State.QueuedConsequenceCards.Dequeue()]++;
                Scene.State.TokenDeck.Clear();
                Scene.State.TokenDeck.AddRange(persons);
            }
            // 3000 draws over three tokens expect about 1000 each, and 850 to 1150 is accepted.
            Assert.All(picks.Values, n => Assert.InRange(n, 850, 1150));
        });
    }

    [Fact]
    public void IneligibleCardsAreDroppedAndAnEmptyDeckIsRebuiltOnce()
    {
        // With no tokens held after a new game, CHAIN_0_1 is ineligible.
        Scene.NewGame();
        Scene.State.StoryDeck.Clear();
        Scene.State.StoryDeck.Enqueue(Database.StoryCards["CHAIN_0_1"]);
        Scene.State.StoryDeck.Enqueue(Database.StoryCards["STORY_0"]);
        // The ineligible card at the front is skipped and STORY_0 is returned.
        Assert.Same(Database.StoryCards["STORY_0"], Scene.State.TryToGetNextStoryCard());
        Scene.State.StoryDeck.Enqueue(Database.StoryCards["CHAIN_0_1"]);
        // With only an ineligible card left, the result is null and that card is dropped rather
        // than put back, leaving the deck empty.
        Assert.Null(Scene.State.TryToGetNextStoryCard());
        Assert.Empty(Scene.State.StoryDeck);

        // Emptying the deck just before a quiet side is chosen shows that the deck is rebuilt,
        // because a story card is still presented afterwards.
        Scene.ChooseQuietSide(() => Scene.State.StoryDeck.Clear());
        Assert.Equal(PlayStates.PRESENT_STORY, Scene.State.CurrentPlayState);
        Assert.IsType<StoryCard>(Scene.State.CurrentCard.Card);
        Assert.NotEmpty(Scene.State.StoryDeck);
    }

    [Fact]
    public void EveryCardIsRegisteredOnceUnderItsIDInAllCardsAndItsOwnDictionary()
    {
        // AllCards holds exactly as many entries as the two typed dictionaries together, so no ID
        // is shared between them. Each key matches its card's ID and maps to the same object.
        Assert.Equal(Database.StoryCards.Count + Database.TokenCards.Count, Database.AllCards.Count);
        foreach (KeyValuePair<string, StoryCard> kvp in Database.StoryCards)
        {
            Assert.Equal(kvp.Key, kvp.Value.ID);
            Assert.Same(kvp.Value, Database.AllCards[kvp.Key]);
        }
        foreach (KeyValuePair<string, TokenCard> kvp in Database.TokenCards)
        {
            Assert.Equal(kvp.Key, kvp.Value.ID);
            Assert.Same(kvp.Value, Database.AllCards[kvp.Key]);
        }
        Database database = UnityEngine.Object.FindObjectsOfType<Database>().Single();
        // Adding a card whose ID is already registered throws ArgumentException.
        Assert.Throws<ArgumentException>(() => database.AddCard(Database.StoryCards["STORY_0"]));
        Assert.Throws<ArgumentException>(() => database.AddCard(Database.TokenCards["PROV_0"]));
    }

    [Fact]
    public void LookupsFindTheirTokenAndThrowOnAWrongID()
    {
        Assert.Same(Database.TokenCards["PROV_0"], Database.GetTokenByID("PROV_0"));
        Assert.Same(Database.TokenCards["PROV_0"], Database.GetStoryCardToken("PROV_0"));
        // GetTokenByID fails with KeyNotFoundException on a story ID. GetStoryCardToken finds the
        // card but fails the cast, and fails with KeyNotFoundException on an unknown ID.
        Assert.Throws<KeyNotFoundException>(() => Database.GetTokenByID("STORY_0"));
        Assert.Throws<InvalidCastException>(() => Database.GetStoryCardToken("STORY_0"));
        Assert.Throws<KeyNotFoundException>(() => Database.GetStoryCardToken("NO_SUCH_CARD"));
    }

    [Fact]
    public void PersonTextsGetAFirstAndALastNameOfDifferentIndices()
    {
        // Catalogue person texts already have their placeholder filled in.
        foreach (TokenCard person in Database.TokenCards.Values.Where(t => t.SubType == CardSubType.PERSON))
        {
            Assert.DoesNotContain("[NAME]", person.Text);
        }
        for (int i = 0; i < 300; i++)
        {
            // The placeholder alone becomes "first last". The first name's index in FirstNames
            // must differ from the last name's index in LastNames, checked over 300 draws.
            string[] name = StoryHelpers.GeneratePersonDesc("[NAME]").Split(' ');
            int first = Array.IndexOf(StoryHelpers.FirstNames, name[0]), last = Array.IndexOf(StoryHelpers.LastNames, name[1]);
            Assert.True(first >= 0 && last >= 0 && first != last, string.Join(" ", name));
        }
    }

    [Fact]
    public void EventsGoOutInOrderOnUpdateAndThoseQueuedDuringDispatchWaitForTheNext()
    {
        QueuedEventManager manager = UnityEngine.Object.FindObjectsOfType<QueuedEventManager>().Single();
        List<string> seen = new List<string>();
        // This handler queues a new event while the first one is being delivered, to show it waits
        // for the next Update.
        QueuedEventManager.OnEvent first = (type, args) =>
        {
            seen.Add("first " + args["n"]);
            if ((int)args["n"] == 1)
            {
                QueuedEventManager.QueueEvent(QueuedEventManager.QueuedEventType.InventoryTokenCardSet, "n", 3);
            }
        };
        QueuedEventManager.OnEvent second = (type, args) => seen.Add("second " + args["n"]);
        QueuedEventManager.AddListener(QueuedEventManager.QueuedEventType.InventoryTokenCardSet, first);
        QueuedEventManager.AddListener(QueuedEventManager.QueuedEventType.InventoryTokenCardRemoved, second);
        try
        {
            QueuedEventManager.QueueEvent(QueuedEventManager.QueuedEventType.InventoryTokenCardSet, "n", 1);
            QueuedEventManager.QueueEvent(QueuedEventManager.QueuedEventType.InventoryTokenCardRemoved, "n", 2);
            // Queuing delivers nothing until the manager's Update runs.
            Assert.Empty(seen);
            manager.Update();
            // The first Update delivers both events in queue order. Event 3, queued during that
            // dispatch, is not yet delivered.
            Assert.Equal(new[] { "first 1", "second 2" }, seen);
            manager.Update();
            Assert.Equal(new[] { "first 1", "second 2", "first 3" }, seen);

            QueuedEventManager.RemoveListener(QueuedEventManager.QueuedEventType.InventoryTokenCardRemoved, second);
            // With its listener removed, event 4 reaches no one and the count stays at 3.
            QueuedEventManager.QueueEvent(QueuedEventManager.QueuedEventType.InventoryTokenCardRemoved, "n", 4);
            manager.Update();
            Assert.Equal(3, seen.Count);
        }
        finally
        {
            QueuedEventManager.RemoveListener(QueuedEventManager.QueuedEventType.InventoryTokenCardSet, first);
            QueuedEventManager.RemoveListener(QueuedEventManager.QueuedEventType.InventoryTokenCardRemoved, second);
        }
    }

    [Fact]
    public void KeyframesChainFromThePoseAtDequeueAndTheAfterEventIsQueuedOnce()
    {
        QueuedEventManager manager = UnityEngine.Object.FindObjectsOfType<QueuedEventManager>().Single();
        GameObject go = new GameObject("Animated");
        CardBehaviour card = go.AddComponent<CardBehaviour>();
        card.Card = Database.TokenCards["PROV_0"];
        // LastPosition is set to a value far from the object, and the asserts show it is not used
        // as a start point.
        CardAnimation anim = new CardAnimation { CardObject = go, LastPosition = new Vector3(9, 9, 9), AfterEventType = QueuedEventManager.QueuedEventType.InventoryTokenCardRemoved };
        // Two linear keyframes of 0.5 seconds each. A new GameObject starts at the origin.
        anim.KeyFrames.Enqueue(new CardAnimationKeyframe { Position = new Vector3(2, 0, 0), Duration = .5f, CurveType = AnimationCurveType.LINEAR });
        anim.KeyFrames.Enqueue(new CardAnimationKeyframe { Position = new Vector3(2, 4, 0), Duration = .5f, CurveType = AnimationCurveType.LINEAR });
        List<object> events = new List<object>();
        QueuedEventManager.OnEvent listener = (type, args) => events.Add(args["card"]);
        QueuedEventManager.AddListener(QueuedEventManager.QueuedEventType.InventoryTokenCardRemoved, listener);
        try
        {
            anim.Play();
            // Each keyframe starts from the object's pose when it is dequeued. A quarter second
            // in, x is 1, halfway from 0 to 2.
            anim.Update(.25f);
            Assert.Equal(1f, go.transform.position.x, 3);
            Assert.Equal(0f, go.transform.position.y, 3);
            anim.Update(.25f);
            Assert.Equal(2f, go.transform.position.x, 3);

            // Moving the object by hand sets the start of the second keyframe. A quarter second
            // in, y is 3, halfway from 2 to 4.
            go.transform.position = new Vector3(2, 2, 0);
            anim.Update(.25f);
            Assert.Equal(3f, go.transform.position.y, 3);
            anim.Update(.25f);
            Assert.Equal(4f, go.transform.position.y, 3);
            // Reaching the last pose does not end the animation yet.
            Assert.Equal(CardAnimationState.PLAYING, anim.CurrentState);

            anim.Update(.25f);
            anim.Update(.25f);
            // After two more updates it reports DONE. The after-event, carrying the card as
            // "card", is delivered exactly once on the manager's Update.
            manager.Update();
            Assert.Equal(new object[] { card.Card }, events);
            Assert.Equal(CardAnimationState.DONE, anim.CurrentState);
        }
        finally
        {
            QueuedEventManager.RemoveListener(QueuedEventManager.QueuedEventType.InventoryTokenCardRemoved, listener);
            UnityEngine.Object.DestroyImmediate(go);
        }
    }

    [Fact]
    public void TheSimpleRevealTurnsAHiddenCardFaceUp()
    {
        GameObject go = new GameObject("Flipped");
        CardBehaviour card = go.AddComponent<CardBehaviour>();
        try
        {
            // Each simple flip completes within one second. Hiding turns the y rotation to 180,
            // and the reveal brings it back to 0.
            CardAnimation hide = CardAnimation.FlipHideSimple(card);
            hide.Play();
            hide.Update(1f);
            Assert.Equal(180f, go.transform.eulerAngles.y, 1);

            CardAnimation reveal = CardAnimation.FlipRevealSimple(card);
            reveal.Play();
            reveal.Update(1f);
            Assert.Equal(0f, go.transform.eulerAngles.y, 1);
        }
        finally
        {
            UnityEngine.Object.DestroyImmediate(go);
        }
    }
}
