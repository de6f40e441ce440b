/*
 * Exposes Application.Quit as a public method that a UI event can call.
 */
using UnityEngine;

//アプリケーションを終了するクラスの定義
//運営用です

public class QuitApplication : MonoBehaviour
{
    public void Quit()
    {
        Application.Quit();
    }
}
