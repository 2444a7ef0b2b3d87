/*
 * Onbt puts a fixed Russian message into gh and asks the web page hosting the build to open a new
 * browser window at a fixed address.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class facku : MonoBehaviour
{
    public Text gh;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Onbt()
    {
        gh.text = "Скачай с Яндекс.Диска приложение для Windows, которое позволяет играть абсолютно во все unity-игры на сайте PlaySite.example. Приложение бесплатное и без рекламы. Выбирай понравившуюся игру, нажимай на кнопку «Играть» и... вуаля! Ты, по-прежнему, можешь играть в любимые игры — Полигон для испытаний, Ограбление по списку, 3D-пакман и многие другие — всего более 50 игр с нашего сайта. ";
        // ExternalEval runs the given JavaScript in the browser page that hosts a web build.
        Application.ExternalEval("window.open(\"https://yadi.sk/d/SHARE_ID_PLACEHOLDER\")");
    }

    public virtual void Main()
    {
    }
}
