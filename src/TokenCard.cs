using UnityEngine;

public class TokenCard : BaseCard
{
    private bool isBad;

    /// <summary>
    /// Setting IsBad also sets the choice labels, so they follow it even when it is set after
    /// construction, as Database does.
    /// </summary>
    public bool IsBad
    {
        get { return isBad; }
        set
        {
            isBad = value;

            if(IsBad)
            {
                LeftText = "Oh dear";
                RightText = "Argh!";
            }
            else
            {
                LeftText = "Yay!";
                RightText = "Ok";
            }
        }
    }

    /// <summary>
    /// Sets the fixed token type and the good choice labels.
    /// </summary>
    public TokenCard()
    {
        Type = CardType.TOKEN;
        IsBad = false;
    }
}
