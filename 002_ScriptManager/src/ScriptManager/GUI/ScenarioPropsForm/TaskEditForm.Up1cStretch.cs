using System.Windows.Forms;

namespace ScriptManager.GUI.ScenarioPropsForm
{
    partial class TaskEditForm
    {
        #region Private Helpers

        /// <summary>
        /// Структура описывающая правила растягивания для элемента управления.
        /// </summary>
        private class Up1cStretch
        {
            /// <summary>
            /// Элемент управления.
            /// </summary>
            public Control Control;

            /// <summary>
            /// Растягивать последний контрол в зависимости от размеров контрола справа.
            /// </summary>
            public bool PinRight;

            /// <summary>
            /// Размеры контрола справа учитываются при растягивании контрола Control.
            /// </summary>
            public Control RightNeighbour;
        }

        #endregion
    }
}
