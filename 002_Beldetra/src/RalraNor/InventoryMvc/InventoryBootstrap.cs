/*
 * Scene component that builds the inventory context in Awake, passing itself as the context's
 * view.
 */
using RalraNor.BeldetraMVC.Game;
using strange.extensions.context.impl;
using UnityEngine;

namespace RalraNor.InventoryMvc
{
    public class InventoryBootstrap : ContextView
    {
        public InventoryBootstrap()
        {

        }
        void Awake()
        {
            context = new InventoryContext(this);
        }
    }
}
