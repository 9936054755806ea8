/*
 * GoToMenuButton switches menus on submit by hiding the current SubMenu and showing the next; both
 * must be assigned.
 */
using Calratec.Extensions;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Calratec.Menu
{
    [Serializable]
    public class GoToMenuButton : CalratecMenuItem
    {
        public SubMenu current, next;
       
        /// <summary>
        /// ActionOnSubmit is not run here.
        /// </summary>
        public override void Submit()
        {
            this.current.Visible = false;
            this.next.Visible = true;
        }
    }
}
