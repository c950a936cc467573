/// <summary>
/// A star picture (card set) as listed in the card game: its id, which the card shortage box hands
/// to the shop when the player goes to buy the missing cards.
/// </summary>
public class ListStarPictureInfo
{
    public int m_starPictureId;
}
