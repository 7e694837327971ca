namespace DaliApplication.Controls.ViewBoxActionMapping
{
    using System;
    using System.Windows.Forms;

    using Common;
    using Common.Controls;
    using ViewBoxes;
    using ViewBoxes.Controls;

    /// <summary>
    /// Ein ViewBoxControl für das Auswählen eines Actionmapping.
    /// </summary>
    public class ActionMappingDesignInputControl : ViewBoxControl
    {
        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="viewBox">Die ViewBox</param>
        /// <param name="viewBoxRegionControl">Die definierende ViewBoxRegionControl</param>
        public ActionMappingDesignInputControl(ViewBox viewBox, ViewBoxRegionControl viewBoxRegionControl)
        {
            // Der Typ des Control ist Expander.
            this.SetType(BoxControl.BoxType.Expander);

            // Mit diesem Index wird die Einfügeposition in der DesignView bestimmt
            this.DesignIndex = 2;

            // Das Kontextmenue für das Control erzeugen.
            this.CreateContextMenue(Data.ControlMenu);

            // Das Control initialisieren.
            this.Init(viewBox, viewBoxRegionControl);

            // Der aktuelle Zustand ist expandiert.
            this.StateCurrent = BoxControl.States.Expanded;

            // Das Control wird ohne Resizer dargestellt.
            this.ShowResizer = false;

            // Das Control wird ohne Extension (Schalter) dargestellt.
            this.ShowExtension = false;

            // Wenn ein PropActionMappingDesignInput vorhanden ist.
            if (this.PropActionMappingDesignInput != null)
            {
                // dann wird als Titel "Inputs" genommen.
                this.Title = "Inputs";

                // Die Expanderdaten updaten.
                this.UpdateExpanderData(false);
            }
        }

        /// <summary>
        /// Gibt die gezeigte AppActionMapping aus dem viewBox, oder null zurück.
        /// </summary>
        public AppActionMappingDesignInput PropActionMappingDesignInput
        {
            // This does a linear scan of the ViewBox on every access and returns the first
            // AppActionMappingDesignInput. It returns null if there is no ViewBox or no match, so
            // callers read it once into a local and check for null.
            get
            {
                AppActionMappingDesignInput appActionMappingDesign = null;

                if (this.viewBox != null)
                {
                    // Alle Elemente in der ViewBox durchsuchen.
                    foreach (Element elt in this.viewBox)
                    {
                        // Cast versuchen nach AppActionMapping.
                        appActionMappingDesign = elt as AppActionMappingDesignInput;

                        // Wenn das geklappt hat.
                        if (appActionMappingDesign != null)
                        {
                            // die Suche beenden.
                            break;
                        }
                    }
                }

                // Rückgabe der gefundenen PropActionMapping.
                return appActionMappingDesign;
            }
        }

        /// <summary>
        /// Die Expanderdaten updaten.
        /// </summary>
        /// <param name="repaint">Gibt an, ob nach dem Update neu gezeichnet werden soll.</param>
        public void UpdateExpanderData(bool repaint)
        {
            // Reused for every matched element. It holds either the existing category or the one
            // just created.
            int indexCategory = 0;

            // Wenn ein PropActionMapping vorhanden ist.
            Element propActionMappingDesignInput = this.PropActionMappingDesignInput;
            // The outer loop runs over xmlNameInputOrder, so categories are created in that fixed
            // order whatever order the children have. Children whose XmlName is not in that list
            // are never shown.
            if (propActionMappingDesignInput != null)
            {
                // Liste aller vorhandenen Eingaben durchlaufen.
                for (int i = 0; i < AppActionMapping.xmlNameInputOrder.Length; i++)
                {
                    // Liste aller Elemente im PropActionMappingDesignInput Element durchlaufen.
                    for (int j = 0; j < propActionMappingDesignInput.Count; j++)
                    {
                        Element element = propActionMappingDesignInput[j];

                        // Wenn der Xml-Name übereinstimmt und die ItemData nicht vorhanden ist.
                        if (element.XmlName == AppActionMapping.xmlNameInputOrder[i])
                        {
                            // Elements already shown as an item are skipped. This makes repeated
                            // calls incremental: only new inputs are added, and the cleanup below
                            // removes the stale ones.
                            if (this.GetDataIndex(element, BoxControl.BoxDataType.Item) == -1)
                            {
                                // Kategoriedaten zum Element suchen.
                                indexCategory = this.GetDataIndex(AppActionMapping.xmlNameInputOrder[i], BoxControl.BoxDataType.Category);

                                // Wenn die Kategorie nicht vorhanden ist.
                                if (indexCategory < 0)
                                {
                                    // Die Kategorie hinzufügen.
                                    indexCategory = this.AddCategory(element.Name, AppActionMapping.xmlNameInputOrder[i]);

                                    // Das Expander-Kontextmenue erzeugen.
                                    this.CreateContextMenueExpander(this.BoxCategoryControlMenu(indexCategory), AppActionMapping.xmlNameInputOrder[i]);
                                }

                                // Das Element unter Kategorie hinzufügen
                                int indexItem = this.AddCategoryItem(indexCategory, element.TitelFull.Text, element, null);

                                // Das Kontextmenue für das Expanderelement erzeugen.
                                this.CreateContextMenueDataItem(this.BoxCategoryItemControlMenu(indexCategory, indexItem), element as AppInput);
                            }
                        }
                    }
                }

                // Die Liste von hinten nach vorne aktualisieren.
                string name = string.Empty;
                // Walk backwards, because RemoveCategory and RemoveCategoryItem shrink the lists
                // being indexed. A forward loop would skip the entry that moves into the freed
                // slot.
                for (int i = this.CategoryList.Count - 1; i >= 0; i--)
                {
                    // Name holen.
                    try
                    {
                        // If UserData is not a string, the cast throws. The fallback keeps the
                        // cleanup loop running for the remaining categories.
                        name = (string)(this.CategoryList[i].Data.UserData);
                    }
                    catch
                    {
                        // A category without a string name is then treated as no longer present
                        // and removed, unless GetElementByXmlName finds an element for that name.
                        name = string.Empty;
                    }

                    // Wenn das Element nicht mehr vorhanden.
                    if (propActionMappingDesignInput.GetElementByXmlName(name) == null)
                    {
                        // Die Category löschen.
                        this.RemoveCategory(this.CategoryList[i].Data.UserData);
                    }
                    else
                    {
                        // Alle Elemente so lange löschen, bis das ganze Element ohne CategoryItem ist.
                        for (int j = this.CategoryList[i].ItemList.Count - 1; j >= 0; j--)
                        {
                            // Remove items whose element is no longer a child of the container. A
                            // category that still exists can therefore be left with fewer items,
                            // or with none.
                            if (!propActionMappingDesignInput.Contains(this.CategoryList[i].ItemList[j].Data.UserData as Element))
                            {
                                this.RemoveCategoryItem(i, j);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reaktion auf eine geänderte Meldung.
        /// </summary>
        /// <param name="message">Die geänderte Meldung.</param>
        public override void UserChangeMessageEventHandler(ChangeMessage message)
        {
            switch (message.type)
            {
                // Adding or removing a child changes which categories and items are needed, so the
                // expander data is rebuilt and repainted.
                case TypeMessage.Append:
                case TypeMessage.Remove:
                    this.UpdateExpanderData(true);
                    break;

                // Of all value changes, only the title is handled, because it is the text shown
                // for an item. Other message types and values are ignored.
                case TypeMessage.ChangeValue:
                    if (message.name == "titel")
                    {
                        this.ExpanderChangeTitel(message.element, true);
                    }

                    break;
            }
        }

        /// <summary>
        /// Wird aufgerufen wenn der Mauszeiger ein Control darüber zieht.
        /// </summary>
        /// <param name="parBoxData">Das BoxControlDataItem unter der Maus oder null, wenn kein Control unter der Maus ist.</param>
        /// <param name="e">DragEventArgs.</param>
        /// <param name="parTag">Der Tag der Viewbox.</param>
        /// <returns>DragDropEffects des Controls.</returns>
        public override DragDropEffects DragAndDropRequest(BoxControlDataBase parBoxData, DragEventArgs e, object parTag)
        {
            // Only AppInput elements can be dropped here. Any other dragged element, or none at
            // all, yields null.
            AppInput appInput = DragElemenCarrier.GetElement(e) as AppInput;

            if (appInput != null)
            {
                // Only inputs not yet shown are accepted, so an input is never listed twice.
                // Everything else gets DragDropEffects.None.
                if (this.GetDataIndex(appInput, BoxControl.BoxDataType.Item) == -1)
                {
                    return DragDropEffects.Copy;
                }
            }

            return DragDropEffects.None;
        }

        /// <summary>
        /// Reaktion auf einen DragAndDrop Aufruf.
        /// </summary>
        /// <param name="parBoxData">Das BoxControlDataItem unter der Maus oder null, wenn kein Control unter der Maus ist.</param>
        /// <param name="e">DragEventArgs.</param>
        /// <param name="parTag">Der Tag der Viewbox.</param>
        public override void DragAndDropped(BoxControlDataBase parBoxData, DragEventArgs e, object parTag)
        {
            // The drop itself does no duplicate check. Duplicates are filtered only by the
            // DragDropEffects returned from DragAndDropRequest.
            AppActionMappingDesignInput appActionMappingDesign = this.PropActionMappingDesignInput;
            AppInput elementDrop = DragElemenCarrier.GetElement(e) as AppInput;

            // Both must exist: without a container there is nothing to attach the input to.
            if (appActionMappingDesign != null && elementDrop != null)
            {
                // Drop Element an PropActionMapping anhängen.
                appActionMappingDesign.Add(elementDrop);
            }
        }

        /// <summary>
        /// Erzeugt das Kontextmenü für das ControlBox.
        /// </summary>
        /// <param name="parControlMenu">Das Kontextmenü, das in den statischen Klassen Data erzeugte wird.</param>
        public override void CreateContextMenue(ControlMenu parControlMenu)
        {
            // Sind die Parameter gültig?
            if (parControlMenu != null)
            {
                string strTitel;

                // Das Kontextmenü leeren.
                parControlMenu.Clear();

                // This entry belongs to the menu of the whole control. It deletes the entire rule,
                // not a single input.
                strTitel = Resource.GetString("IDS_Remove");
                parControlMenu.AddMenuEntry("Button_ItemDelete", strTitel, strTitel, this.Handler_ActionMappingDelete, null);

                // Das Kontextmenü erzeugen.
                parControlMenu.CreateContextMenu();
            }
        }

        /// <summary>
        /// Handler zum Löschen des aktuellen Control.
        /// </summary>
        /// <param name="parControlMenuEntry">Der Eintrag im Kontextmenue.</param>
        /// <param name="parData">Kontext für den Handler.</param>
        /// <param name="parSender">Sender.</param>
        private void Handler_ActionMappingDelete(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            AppActionMappingDesignInput actionMapping = this.PropActionMappingDesignInput;

            // Zerstöre das AppActionMapping Element.
            if (actionMapping != null)
            {
                // Destroy removes the whole container, including every input assigned to it.
                actionMapping.Destroy();
            }
        }

        /// <summary>
        /// Erzeugt das Kontextmenü für eine Kategorie.
        /// </summary>
        /// <param name="parControlMenu">Das Kontextmenü, das in den statischen Klassen
        /// Data erzeugte wird.</param>
        /// <param name="xmlName">Der Xml-Name der Eingabe.</param>
        private void CreateContextMenueExpander(ControlMenu parControlMenu, string xmlName)
        {
            // Sind die Parameter gültig?
            if (xmlName != null && parControlMenu != null)
            {
                string strTitel;

                // Das Kontextmenü leeren.
                parControlMenu.Clear();
                strTitel = Resource.GetString("IDS_Remove");
                // The xml name is passed as handler data, so one handler can tell which category's
                // inputs to delete.
                parControlMenu.AddMenuEntry("Button_ItemDelete", strTitel, strTitel, Handler_DeleteExpander, xmlName);

                // Das Kontextmenü erzeugen.
                parControlMenu.CreateContextMenu();
            }
        }

        /// <summary>
        /// Handler zum Löschen aller Eingaben einer Kategorie.
        /// </summary>
        /// <param name="parControlMenuEntry">Der Eintrag im Kontextmenue.</param>
        /// <param name="parData">Kontext für den Handler.</param>
        /// <param name="parSender">Sender.</param>
        private void Handler_DeleteExpander(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            AppActionMappingDesignInput propActionMappingDesignInput = this.PropActionMappingDesignInput;
            try
            {
                // Any exception in this handler is caught and ignored, including a failed cast of
                // parData. In that case the click has no effect.
                string xmlName = (string)(parData);

                if (propActionMappingDesignInput != null)
                {
                    // Alle Elemente des aktuellen AppActionMapping...
                    for (int i = propActionMappingDesignInput.Count - 1; i >= 0; i--)
                    {
                        // Children that are not AppInput are left untouched, even if their XmlName
                        // matches.
                        AppInput appInput = propActionMappingDesignInput.GetElement(i) as AppInput;

                        // ...die dem gewünschten Xml-Namen entsprechen löschen.
                        if (appInput != null && appInput.XmlName == xmlName)
                        {
                            propActionMappingDesignInput.Delete(appInput);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Erzeugt das Kontextmenü für ein Kategorieelement.
        /// </summary>
        /// <param name="parControlMenu">Das Kontextmenü, das in den statischen Klassen
        /// Data erzeugte wird.</param>
        /// <param name="appInput">Input, welches entfernt werden kann.</param>
        public void CreateContextMenueDataItem(ControlMenu parControlMenu, AppInput appInput)
        {
            // Sind die Parameter gültig?
            if (appInput != null && parControlMenu != null)
            {
                string strTitel;

                // Das Kontextmenü leeren.
                parControlMenu.Clear();
                strTitel = Resource.GetString("IDS_Remove");
                // The input itself is handed to the handler as data, so each item menu deletes
                // exactly its own input.
                parControlMenu.AddMenuEntry("Button_ItemDelete", strTitel, strTitel, Handler_DeleteItem, appInput);

                // Das Kontextmenü erzeugen.
                parControlMenu.CreateContextMenu();
            }
        }

        /// <summary>
        /// Handler zum Löschen einer Eingabe.
        /// </summary>
        /// <param name="parControlMenuEntry">Der Eintrag im Kontextmenue.</param>
        /// <param name="parData">Kontext für den Handler.</param>
        /// <param name="parSender">Sender.</param>
        private void Handler_DeleteItem(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            // parData is the AppInput registered in CreateContextMenueDataItem. Anything else is
            // ignored.
            AppInput appInput = parData as AppInput;

            if (appInput != null)
            {
                // Remove the element.
                Element remInput = this.PropActionMappingDesignInput;

                if (remInput != null)
                {
                    // remove element
                    remInput.Delete(appInput);
                    // If the last input is removed, the whole container is destroyed instead of
                    // leaving an empty rule. Otherwise the list is refreshed directly here.
                    if (remInput.Count > 0)
                    {
                        // update expander
                        this.UpdateExpanderData(true);
                    }
                    else
                    {
                        // destroy container if nothing is left
                        remInput.Destroy();
                    }
                }
            }
        }
    }
}
