/*
 * Each public method opens one fixed web address through Application.OpenURL, which hands it to
 * the platform's browser or a matching app. The methods take no arguments and keep no state, so
 * each can be bound directly to a UI button event.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OpenURLScript : MonoBehaviour {

    public void IMDB()
    {
        Application.OpenURL("http://www.imdb.com/name/nm0000000/");

    }
    
    public void LORRITRA()
    {
        Application.OpenURL("https://www.youtube.com/channel/example-channel/featured");

    }

    public void FensaRex()
    {
        Application.OpenURL("https://soundcloud.com/example-artist");

    }

    public void EvdaNorGames()
    {
        Application.OpenURL("http://www.studio-games.example");

    }

    public void EvdaNorStore()
    {
        Application.OpenURL("https://shop.studio-games.example/");

    }

    public void TipsNTricks()
    {
        Application.OpenURL("https://www.youtube.com/playlist?list=example-tips-playlist");

    }

    public void FullSoundtrack()
    {
        Application.OpenURL("https://www.youtube.com/playlist?list=example-soundtrack-playlist");

    }

    public void SoundtrackStore()
    {
        Application.OpenURL("https://shop.studio-games.example/collections/mugs/products/soundtrack");
    
}

}
