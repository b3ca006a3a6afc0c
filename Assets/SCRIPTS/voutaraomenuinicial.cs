/*
 * Preloads the scene for the current stage number in the background and switches to it after a
 * delay. Every frame, Update reads the stage number from the Stage component on the object tagged
 * "qualfase" and, if no load is pending, starts an asynchronous load with activation held back.
 * Two timers run only while iniciarmorte is true. When tempo reaches 2 seconds, morrer releases
 * the held load for that stage so Unity switches scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class voutaraomenuinicial : MonoBehaviour
{
    /// <summary>
    /// Seconds counted toward calling morrer. It is never reset when a load starts, only after
    /// morrer runs.
    /// </summary>
    public float tempo;
    /// <summary>
    /// Seconds since the last load request. It is used to let a new request be issued after 3
    /// seconds.
    /// </summary>
    public float tempo2;
    public int qualfase;
    public GameObject banco;
    public bool carregou;
    public AsyncOperation fase1;
    public AsyncOperation fase2;
    public AsyncOperation fase3;
    public AsyncOperation fase4;
    public AsyncOperation fase5;
    public AsyncOperation fase6;
    public AsyncOperation fase7;
    public AsyncOperation fase31;
    public AsyncOperation fase71;
    /// <summary>
    /// Both timers advance only while this is true. It is cleared once morrer has run.
    /// </summary>
    public bool iniciarmorte;
    public bool recarregar;
    public bool carregar;
    public GameObject qualfaseob;
    public GameObject fimdafase;

    public virtual void Start()
    {
        banco = GameObject.FindWithTag("bancodedados");
    }

    public virtual void Update()
    {
        qualfaseob = GameObject.FindWithTag("qualfase");
        this.fimdafase = GameObject.FindWithTag("teladefim");
        // The Stage object is looked up again every frame, so a change of stage number is picked
        // up on the next Update.
        qualfase = qualfaseob.GetComponent<Stage>().fasesint;
        // Only the values 1–7, 31 and 71 start a load. Any other stage number leaves carregar
        // false and starts no load. The carregar guard lets at most one request start per frame.
        if (qualfase == 1 && !carregar)
        {
            tempo2 = 0;
            fase1 = SceneManager.LoadSceneAsync("fase 1");
            // The scene loads in the background but is not shown until morrer sets this to true.
            fase1.allowSceneActivation = false;
            carregar = true;
        }
        if (qualfase == 2 && !carregar)
        {
            tempo2 = 0;
            fase2 = SceneManager.LoadSceneAsync("fase 2");
            fase2.allowSceneActivation = false;
            carregar = true;
        }
        if (qualfase == 3 && !carregar)
        {
            tempo2 = 0;
            fase3 = SceneManager.LoadSceneAsync("fase 3");
            fase3.allowSceneActivation = false;
            carregar = true;
        }
        if (qualfase == 4 && !carregar)
        {
            tempo2 = 0;
            fase4 = SceneManager.LoadSceneAsync("fase 4");
            fase4.allowSceneActivation = false;
            carregar = true;
        }
        if (qualfase == 5 && !carregar)
        {
            tempo2 = 0;
            fase5 = SceneManager.LoadSceneAsync("fase 5");
            fase5.allowSceneActivation = false;
            carregar = true;
        }
        if (qualfase == 6 && !carregar)
        {
            tempo2 = 0;
            fase6 = SceneManager.LoadSceneAsync("fase 6");
            fase6.allowSceneActivation = false;
            carregar = true;
        }
        if (qualfase == 7 && !carregar)
        {
            tempo2 = 0;
            fase7 = SceneManager.LoadSceneAsync("fase 7");
            fase7.allowSceneActivation = false;
            carregar = true;
        }
        if (qualfase == 31 && !carregar)
        {
            tempo2 = 0;
            fase31 = SceneManager.LoadSceneAsync("chefe 1");
            fase31.allowSceneActivation = false;
            carregar = true;
        }
        if (qualfase == 71 && !carregar)
        {
            tempo2 = 0;
            fase71 = SceneManager.LoadSceneAsync("chefe final");
            fase71.allowSceneActivation = false;
            carregar = true;
        }
        if (iniciarmorte == true)
        {
            tempo += Time.deltaTime;
            tempo2 += Time.deltaTime;
        }
        // Once tempo2 reaches 3, carregar is cleared, so the next frame issues a fresh
        // LoadSceneAsync for the current stage.
        if (!(tempo2 < 3))
        {
            carregar = false;
            tempo2 = 0;
        }
        // For example, with qualfase 2 and iniciarmorte true, "fase 2" starts loading on the first
        // frame. About 2 seconds later morrer lets it activate.
        if (!(tempo < 2))
        {
            tempo = 0;
            this.morrer();
            iniciarmorte = false;
        }
    }

    /// <summary>
    /// Activates the held load that matches the current qualfase. It relies on Update having
    /// already stored that load in the matching field. For a stage number outside the handled
    /// values, it does nothing.
    /// </summary>
    public virtual void morrer()
    {
        if (qualfase == 1)
        {
            fase1.allowSceneActivation = true;
            // After activation, the flags are reset so that a later frame can start a new load.
            recarregar = false;
            carregar = false;
        }
        if (qualfase == 2)
        {
            fase2.allowSceneActivation = true;
            recarregar = false;
            carregar = false;
        }
        if (qualfase == 3)
        {
            fase3.allowSceneActivation = true;
            recarregar = false;
            carregar = false;
        }
        if (qualfase == 4)
        {
            fase4.allowSceneActivation = true;
            recarregar = false;
            carregar = false;
        }
        if (qualfase == 5)
        {
            fase5.allowSceneActivation = true;
            recarregar = false;
            carregar = false;
        }
        if (qualfase == 6)
        {
            fase6.allowSceneActivation = true;
            recarregar = false;
            carregar = false;
        }
        if (qualfase == 7)
        {
            fase7.allowSceneActivation = true;
            recarregar = false;
            carregar = false;
        }
        if (qualfase == 31)
        {
            fase31.allowSceneActivation = true;
            recarregar = false;
            carregar = false;
        }
        if (qualfase == 71)
        {
            fase71.allowSceneActivation = true;
            recarregar = false;
            carregar = false;
        }
    }
}
