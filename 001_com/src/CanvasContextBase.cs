/*
 * Abstract base for building context panels: Populate records the tile entity and its building
 * template for subclasses, End raises Ended, and TryGoBack returns false unless overridden.
 */
using UnityEngine;
using com.torvinex.wolf.config;
using System;

public abstract class CanvasContextBase : MonoBehaviour
{	
	public event Action Ended;
	
	public TileEntity CurrentEntity { get; protected set; }
	
	protected BuildingTemplate buildingTemplate;
	
	public virtual void Populate(TileEntity entity)
	{
		this.CurrentEntity = entity;
		this.buildingTemplate = entity.TemplateAsBuilding;
	}
	
	protected virtual void End()
	{
		if(Ended != null)
			Ended();
	}
	
	public virtual bool TryGoBack()
	{
		return false;
	}
}
