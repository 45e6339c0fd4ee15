/// <summary>
/// ManaBurnPlant with every base effect, dropping an AntidotePotionItem.
/// </summary>
public class ManaBurnSalvePlant : ManaBurnPlant {

    public ManaBurnSalvePlant( int _level )
        : base( _level ) {
        dropItem = new AntidotePotionItem();
    }

}
