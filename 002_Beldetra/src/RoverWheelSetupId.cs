/*
 * Finds the rover's wheel components and its display wheels, sorts both lists the same way and
 * pairs them by index. Each physics wheel thus gets the display wheel at the matching position.
 * FindWheels runs in OnStart before base.OnStart.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Beldetra.Common;

public class RoverWheelSetupId : Id
{
    public List<RoverWheelId> _wheels = new List<RoverWheelId>();
    // Use this for initialization

    protected override void OnAwake()
    {
        base.OnAwake();
    }

    public void FindWheels()
    {
        this._wheels = this.orderList(this.FindAll<RoverWheelId>().ToList());
        List<RoverDisplayWheelId> displayWheels = this.orderList(base.transform.parent.FindAll<RoverDisplayWheelId>().ToList());

        for (int i = 0; i < this._wheels.Count; i++)
        {
            RoverWheelId wheel = this._wheels[i];
            // Assumes at least as many display wheels as wheels, else indexing throws.
            wheel.WheelDisplay = displayWheels[i];
        }
    }

    protected override void OnStart()
    {
        this.FindWheels();
        
        base.OnStart();
    }

    private List<T> orderList<T>(List<T> theList) where T : Id
    {
        // Orders front to back by z, then left to right by x, using world-axis offsets from this
        // transform rather than rotating them into local space.
        return theList.OrderByDescending(x => {
            Vector3 relPos = this.getRelitivePosition(x.transform.position);
            return relPos.z;
        }).ThenBy(x => {
            Vector3 relPos = this.getRelitivePosition(x.transform.position);
            return relPos.x;
        }).ToList();
    }

    private Vector3 getRelitivePosition(Vector3 position) {
        return position - base.transform.position;
    }
}
