/*
 * Mirrors game events on screen. When ChangeGameState is queued it swaps the title, intro and main
 * panels. It shows the current card's text when a card is set, and shows the left and right choice
 * labels as a rotated card reaches a drop zone. The button only queues ContinueButtonClicked, and
 * GameState decides whether that starts a game. Each listener added in Awake is removed in
 * OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIHandler : MonoBehaviour
{
    public GameObject MainPanel;
    public GameObject TitlePanel;
    public GameObject IntroPanel;
    public Text TitleText;
    public Text IntroText;
    public Button ContinueButton;
    public Text ButtonText;
    public Text MainText;
    public Text LeftText;
    public Text RightText;

    public void Awake()
    {
        QueuedEventManager.AddListener(QueuedEventManager.QueuedEventType.MainTokenCardSet, OnMainTokenCardSet);
        QueuedEventManager.AddListener(QueuedEventManager.QueuedEventType.StoryCardSet, OnStoryCardSet);
        QueuedEventManager.AddListener(QueuedEventManager.QueuedEventType.CardRotated, OnCardRotated);
        QueuedEventManager.AddListener(QueuedEventManager.QueuedEventType.CardResolutionChosen, OnCardDone);        
        QueuedEventManager.AddListener(QueuedEventManager.QueuedEventType.ChangeGameState, OnChangeGameState);        
    }

    /// <summary>
    /// This only queues ContinueButtonClicked; GameState ignores it outside TITLE and GAME_OVER.
    /// </summary>
    public void OnButtonClick()
    {
        QueuedEventManager.QueueEvent(QueuedEventManager.QueuedEventType.ContinueButtonClicked);
    }

    void OnChangeGameState(QueuedEventManager.QueuedEventType eventType, Dictionary<string, object> args)
    {
        // "state" holds the PlayStates value that SetPlayState queued. Only TITLE, GAME_START and
        // GAME_OVER change the panels, and other states leave the UI as it is.
        PlayStates newState = (PlayStates)args["state"];

        if(newState == PlayStates.TITLE)
        {
            // The title texts are written again on every entry to TITLE, because GAME_OVER
            // overwrites TitleText, ButtonText and IntroText.
            IntroText.text = "Of the many interstellar tribulations you’d anticipated facing, this was not one of them.\n" +
                "<b>An alien lifeform has taken over your ship</b>, and it is a thing of seething villi and grinning mouths, its buzzsaw whispers growing louder with every room and crewmember it consumes.\n\n" +
                "<b>Save yourself.</b>\n\n" +
                "Save your colleagues.\n\n" +
                "Most importantly,<i>save the pets.</i>\n\n***";
            TitleText.text = "BREATHING SPACE";
            ButtonText.text = "START RUNNING";
            IntroPanel.SetActive(true);
            TitlePanel.SetActive(true);
            MainPanel.SetActive(false);

            LeftText.gameObject.SetActive(false);
            RightText.gameObject.SetActive(false);
            ContinueButton.gameObject.SetActive(true);
        }
        else if(newState == PlayStates.GAME_START)
        {
            IntroPanel.SetActive(false);
            TitlePanel.SetActive(false);
            MainPanel.SetActive(true);

            // The labels are shown on game start, but DisplayCard hides them again as soon as a
            // card is set.
            LeftText.gameObject.SetActive(true);
            RightText.gameObject.SetActive(true);
            ContinueButton.gameObject.SetActive(false);
        }
        else if(newState == PlayStates.GAME_OVER)
        {
            // Winner and EndingType are read from GameState here, so they must be set before
            // GAME_OVER is queued.
            if (GameState.Instance.Winner)
            {
                TitleText.text = "CONGRATULATIONS";
                ButtonText.text = "PLAY AGAIN";
            }
            else
            {
                TitleText.text = "YOU DIED";
                ButtonText.text = "TRY AGAIN";
            }

            // The intro becomes the ending's text, its description and a fixed closing line,
            // separated by blank lines.
            IntroText.text = StoryHelpers.GetTextFromEndingTYpe(GameState.Instance.EndingType) + "\n\n";
            IntroText.text += StoryHelpers.GetDescriptionFromEndingType(GameState.Instance.EndingType) + "\n\n";
            IntroText.text += "How many more endings can there be?";


            IntroPanel.SetActive(true);
            TitlePanel.SetActive(true);
            MainPanel.SetActive(false);

            LeftText.gameObject.SetActive(false);
            RightText.gameObject.SetActive(false);
            ContinueButton.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// After a choice, the labels are hidden and the main text shows "..." until the next card's
    /// set event arrives.
    /// </summary>
    void OnCardDone(QueuedEventManager.QueuedEventType eventType, Dictionary<string, object> args)
    {
        LeftText.gameObject.SetActive(false);
        RightText.gameObject.SetActive(false);
        MainText.text = "...";
    }

    void OnCardRotated(QueuedEventManager.QueuedEventType eventType, Dictionary<string, object> args)
    {
        CardBehaviour obj = (CardBehaviour)args["card"];
        // Each label's visibility copies the rotated card's LeftDropzone or RightDropzone flag, so
        // both, one or neither can show.
        LeftText.gameObject.SetActive(obj.LeftDropzone);
        RightText.gameObject.SetActive(obj.RightDropzone);
    }

    void OnMainTokenCardSet(QueuedEventManager.QueuedEventType eventType, Dictionary<string, object> args)
    {
        // Both card-set events pass a BaseCard under "card" and share DisplayCard.
        DisplayCard((BaseCard)args["card"]);
    }

    void OnStoryCardSet(QueuedEventManager.QueuedEventType eventType, Dictionary<string, object> args)
    {
        DisplayCard((BaseCard)args["card"]);
    }

    /// <summary>
    /// The labels receive the card's texts but stay hidden until CardRotated reports a drop zone.
    /// </summary>
    void DisplayCard(BaseCard card)
    {
        MainText.text = card.Text;
        LeftText.text = card.LeftText;
        RightText.text = card.RightText;

        LeftText.gameObject.SetActive(false);
        RightText.gameObject.SetActive(false);
    }

    /// <summary>
    /// Each removal names the same event and handler as the matching registration in Awake.
    /// </summary>
    private void OnDestroy()
    {
        QueuedEventManager.RemoveListener(QueuedEventManager.QueuedEventType.MainTokenCardSet, OnMainTokenCardSet);
        QueuedEventManager.RemoveListener(QueuedEventManager.QueuedEventType.StoryCardSet, OnStoryCardSet);
        QueuedEventManager.RemoveListener(QueuedEventManager.QueuedEventType.CardRotated, OnCardRotated);
        QueuedEventManager.RemoveListener(QueuedEventManager.QueuedEventType.CardResolutionChosen, OnCardDone);
        QueuedEventManager.RemoveListener(QueuedEventManager.QueuedEventType.ChangeGameState, OnChangeGameState);
    }
}
