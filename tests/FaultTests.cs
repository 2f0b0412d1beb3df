/*
 * Drives the game through the shared Scene helper to reproduce specific play situations, then
 * asserts on the game state or on the printed screen. Scene.State persists across the tests, so a
 * test that leaves cards queued clears them at its end.
 */
using System.Linq;
using Xunit;

/// <summary>Faults once seen in play, each failing without its mend.</summary>
public class FaultTests
{
    [Fact]
    public void ABadTokenIsOfferedWithTheBadLabels()
    {
        Scene.NewGame();
        TokenCard bad = Database.TokenCards.Values.First(t => t.SubType == CardSubType.INJURY);
        Scene.State.EnqueueConsequenceCard(bad);
        Scene.Choose(-400);

        Assert.Same(bad, Scene.State.CurrentCard.Card);
        Assert.Contains("LeftText: Oh dear", Scene.Do("drag -400"));
        Assert.Contains("RightText: Argh!", Scene.Do("drag 400"));
        // Dragging back to centre and releasing leaves no card held for the next test.
        Scene.Do("drag 0");
        Scene.Do("release");
    }

    [Fact]
    public void TheChainFindsItsCardWhenTheDeckHasDroppedIt()
    {
        Scene.ToGameOver();
        Scene.State.StoryDeck.Clear();
        StoryHelpers.ResolveConsequence(Database.StoryCards["CHAIN_0_0"].LeftConsequences[0]);

        Assert.Same(Database.StoryCards["CHAIN_0_1"], Scene.State.QueuedConsequenceCards.Single());
        // Clears the queue so that later tests start without this card.
        Scene.State.QueuedConsequenceCards.Clear();
    }

    [Fact]
    public void TheChainStartNeedsAnAnimalLeftInTheTokenDeck()
    {
        Scene.WithTokens("PERSON", "ANIMAL ANIMAL", () =>
            Assert.False(StoryHelpers.CheckStoryPrerequisites(Database.StoryCards["CHAIN_0_0"])));
    }

    [Fact]
    public void ATokenQueuedWhenTheGameEndsIsNotDealtInTheNextGame()
    {
        Scene.ToGameOver();
        Scene.State.EnqueueConsequenceCard(Database.TokenCards.Values.First());
        Scene.Do("click");

        Assert.Empty(Scene.State.QueuedConsequenceCards);
    }
}
