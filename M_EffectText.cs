/*
 * Shows one combat text effect chosen by a tag and then removes it. Init activates at most one of
 * four child objects and starts DestroyAll, which waits for the "NewEffectText" clip's length and
 * then destroys both the view object and this object.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class M_EffectText : MVC_Script
{
    public V_EffectText Viewer = null;
    public NotificationCenter Msger = null;
    
    public override void  Init(string _str)
    {
        // An unknown tag activates nothing, but the destruction is still scheduled.
        if (_str == "baoji")
            Viewer.baoji.SetActive(true);
        else if (_str == "ceji")
            Viewer.ceji.SetActive(true);
        else if (_str == "poji")
            Viewer.poji.SetActive(true);
        else if (_str == "shanbi")
            Viewer.shanbi.SetActive(true);
        StartCoroutine_Auto(DestroyAll());
    }
    
    override public IEnumerator DestroyAll()
    {
        // The animation must have a state named "NewEffectText", or this lookup fails.
        yield return new WaitForSeconds(Viewer.EffectAnim["NewEffectText"].clip.length);
        UnityEngine.Object.Destroy(Viewer.gameObject);
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
