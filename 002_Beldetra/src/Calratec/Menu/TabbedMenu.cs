/*
 * Switches between the Tab components found on its direct children and keeps the index of the
 * shown tab in _selected. Each enable subscribes to the TabLeft and TabRight menu signals, hides
 * every tab and shows the first one; disable unsubscribes. Every change of tab hides the current
 * tab before changing the index and showing the new one.
 */
using System;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Calratec.Menu
{
    public class TabbedMenu : View
    {
        [Inject]
        public MenuSignals menuSignals { get; set; }

        int _selected = 0;

        List<Tab> tabs = new List<Tab>();

        protected override void OnAwake()
        {
            
            tabs = GetFirstLevelChildren<Tab>();
        }

        List<T> GetFirstLevelChildren<T>()
        {
            List<T> listReturn = new List<T>();

            for (int i = 0; i < transform.childCount; i++)
            {
                T component = transform.GetChild(i).GetComponent<T>();

                // Casting to UnityEngine.Object makes this comparison use Unity's null check,
                // which treats missing or destroyed components as null. A plain null check on the
                // generic T would not do that.
                if ((component as UnityEngine.Object) != null)
                {
                    listReturn.Add(transform.GetChild(i).GetComponent<T>());
                }

            }
            return listReturn;
        }

        public void SelectTab(Tab tab)
        {

            // A tab that is not in the list, or the tab already shown, is ignored.
            if ( tabs.Contains(tab) && tab != tabs[_selected])
            {
                Hide();
                _selected = tabs.IndexOf(tab);
                Show();
            }

        }

        public virtual void Show()
        {
            tabs[_selected].Show();
        }

        public virtual void Hide()
        {
            tabs[_selected].Hide();
        }

        void OnEnable()
        {
            // Everything is skipped while menuSignals has not been injected.
            if (menuSignals != null)
            {
                menuSignals.TabLeft.AddListener(OnNavigateLeft);
                menuSignals.TabRight.AddListener(OnNavigateRight);

                foreach (var tab in tabs)
                {
                    tab.Hide();
                }

                _selected = 0;
                Show();
            }
        }

        void OnDisable()
        {
            if (menuSignals != null)
            {
                menuSignals.TabLeft.RemoveListener(OnNavigateLeft);
                menuSignals.TabRight.RemoveListener(OnNavigateRight);
            }
        }
        /// <summary>
        /// Navigation wraps around: with three tabs, going left from index 0 selects index 2.
        /// </summary>
        void OnNavigateLeft()
        {
            if (_selected > 0)
            {
                Hide();
              _selected--;
                Show();
            }
            else
            {
                Hide();
                 _selected = tabs.Count - 1;
                Show();
            }
        }

          /// <summary>
          /// Navigation wraps around: with three tabs, going right from index 2 selects index 0.
          /// </summary>
          void OnNavigateRight()
          {
              if (_selected +1 < tabs.Count)
              {
                  Hide();
                  _selected++;
                  Show();
              }
              else
              {
                  Hide();
                  _selected = 0;
                  Show();
              }
          }
        
    }
}
