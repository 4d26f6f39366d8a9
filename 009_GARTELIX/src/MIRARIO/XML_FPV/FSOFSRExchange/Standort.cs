/*
 * Standort maps an element with Id and Bezeichnung attributes for XmlSerializer, and
 * StandortCollection is an ArrayList with Add, Insert, Remove and an indexer typed to Standort.
 * Standort's DepthFirstTraversal only raises its static event, as it has no children.
 */
namespace MIRARIO.XML_FPV.FSOFSRExchange
{
  using System;
  using System.Xml.Serialization;
  using System.ComponentModel;
  

  [Serializable()]
  [System.Xml.Serialization.XmlRootAttribute(ElementName = "Standort", Namespace="", IsNullable=false)]
  public class Standort {
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer", Namespace="")]
      public string __Id;
      
      [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
      [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Bezeichnung", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="")]
      public string __Bezeichnung;
      
      /// <summary>
      /// Both attributes start empty rather than null, so a new Standort writes them as empty
      /// attributes instead of omitting them.
      /// </summary>
      public Standort() {
          this.Id = string.Empty;
          this.Bezeichnung = string.Empty;
      }
      
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public string Id {
          get {
              return this.__Id;
          }
          set {
              this.__Id = value;
          }
      }
      
      [System.Xml.Serialization.XmlIgnoreAttribute()]
      public string Bezeichnung {
          get {
              return this.__Bezeichnung;
          }
          set {
              this.__Bezeichnung = value;
          }
      }
      public static event DepthFirstTraversalDelegate DepthFirstTraversalEvent;
      /// <summary>
      /// A leaf node: it reports itself, its parent and the context to the shared static event and
      /// visits nothing further.
      /// </summary>
      public void DepthFirstTraversal(object parent, object context) {
          if ((Standort.DepthFirstTraversalEvent != null)) {
              Standort.DepthFirstTraversalEvent(this, parent, context);
          }
      }
  }
  
  /// <summary>
  /// The untyped ArrayList members still accept any object; the typed indexer casts on read and
  /// throws InvalidCastException for an element of another type stored that way.
  /// </summary>
  [Serializable()]
  [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
  public class StandortCollection : System.Collections.ArrayList {
      
      public Standort Add(Standort obj) {
          base.Add(obj);
          return obj;
      }
      
      /// <summary>
      /// Appends a new Standort with empty Id and Bezeichnung and returns it, so the caller can
      /// fill it in place after it is already in the list.
      /// </summary>
      public Standort Add() {
          return this.Add(new Standort());
      }
      
      public void Insert(int index, Standort obj) {
          base.Insert(index, obj);
      }
      
      public void Remove(Standort obj) {
          base.Remove(obj);
      }
      
      public Standort this[int index] {
          get {
              return ((Standort)(base[index]));
          }
          set {
              base[index] = value;
          }
      }
  }
}
