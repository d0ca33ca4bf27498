/*
 * Keeps a bounded undo/redo history of integer steps, with a cursor pointing into it. Recording a
 * step drops any redo tail, evicts the oldest entry once 50 are held, and moves the cursor to the
 * new end, while undo and redo only move the cursor. Each cursor or history change, loading from
 * XML included, ends by invoking the registered change handlers with this model. The history
 * round-trips through a "Steps" element that holds the cursor and one "Step" child per value.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace jaldezo;

//撤回操作处理类
public class PcitureSerializer {

    //撤回模型类接口
    public interface FunctionLayout {
        int InsertPackage {
            get; //获取撤回步骤
        }
        bool DetachPartition {
            get; //是否可向前撤回
        }
        bool HideConfig {
            get; //是否可重做
        }
    }

    //撤回实现类
    public sealed class PartitionLayout : WindowConverter.DialogSite, FunctionLayout {
        /// <summary>
        /// Capacity of the history; EditDirectory evicts the oldest step when a new one would
        /// exceed it.
        /// </summary>
        private const int maxSteps = 50; // 保存步骤数
        private List<int> steps = new List<int>(); // 保存撤回步骤
        /// <summary>
        /// -1 means the history is empty; otherwise this indexes the current entry of steps.
        /// </summary>
        private int currentIndex = -1; //当前步骤
        private List<MenuSettings> stepChangedHandlers = new List<MenuSettings>(); //撤回步骤变化事件

        //构造函数
        public PartitionLayout(int id, ContextInvoker nodeInstance)
            : base(id, nodeInstance) {

        }

        //撤回步骤属性
        public int InsertPackage {
            get {
                if (currentIndex >= 0) {
                    return steps[currentIndex];
                }
                return 0;
            }
        }

        //是否可向前撤回
        public bool DetachPartition {
            get {
                // Index 0 is the oldest entry, so there is nothing earlier to move to.
                return currentIndex > 0; //撤回转换到前一步骤
            }
        }

        //是否可重做
        public bool HideConfig {
            get {
                // With an empty history the cursor is -1 and the count is 0, so this yields false.
                return currentIndex + 1 != steps.Count;  //当前步骤是否不是最后
            }
        }

        //向前步骤转换
        public bool ClosePlugin() {
            if (currentIndex > 0) {
                currentIndex--;
                RegisterIcon();
                return true;
            }
            return false;
        }

        //向后步骤转换
        public bool EditDirectory() {
            if (currentIndex + 1 == steps.Count) {
                return false;
            }
            currentIndex++;
            RegisterIcon();
            return true;
        }

        //保存撤回数据
        public void ClosePlugin(XmlElement parentElement) {
            // 保存撤回数据结构
            XmlElement stepsElement = parentElement.OwnerDocument.CreateElement("Steps");
            XmlNode stepsNode = parentElement.AppendChild(stepsElement);
            stepsElement.SetAttribute("currentStep", currentIndex.ToString());
            // 保存撤回操作步骤
            int index = 0;
            // Steps are written oldest first, so loading them in document order restores the same
            // indices.
            while (index != steps.Count) {
                XmlElement stepElement = parentElement.OwnerDocument.CreateElement("Step");
                XmlNode stepNode = stepsElement.AppendChild(stepElement);
                stepElement.SetAttribute("recordStep", steps[index].ToString());
                index++;
            }
        }

        //装入撤回数据
        public void ClosePlugin(XmlNode parentNode) {
            // An argument typed XmlElement selects the save overload instead, so callers must pass
            // an XmlNode to load.
            steps = new List<int>();
            XmlElement stepsElement = (XmlElement)parentNode.SelectSingleNode("Steps");
            currentIndex = Convert.ToInt32(stepsElement.GetAttribute("currentStep"));
            foreach (XmlElement stepElement in stepsElement.SelectNodes("Step")) {
                steps.Add(Convert.ToInt32(stepElement.GetAttribute("recordStep")));
            }
            RegisterIcon();
        }

        //撤回内容存盘
        protected override void PrintPartition() {

        } 

        //撤回内容装载
        protected override void HideResource() {

        } 

        //撤回初始化
        protected override void UnregisterIcon() {
            steps.Clear();
            currentIndex = -1;
            // Registered handlers are cleared along with the history.
            stepChangedHandlers.Clear();
        }

        //添加步骤
        private void ClosePlugin(int step) {
            steps.Add(step);
        }

        //添加撤回步骤
        public void EditDirectory(int newStep) {
            // Recording the step that is already current does nothing, so repeated identical calls
            // don't grow the history.
            if (currentIndex >= 0) {
                if (steps[currentIndex] == newStep) {
                    return;
                }
            }
            // Zero is never recorded; it is also what InsertPackage reports for an empty history.
            if (newStep == 0) {
                return;
            }
            // Drops everything after the cursor, e.g. steps [3,7,9] at index 1 become [3,7], then
            // appending 5 gives [3,7,5] at index 2.
            steps.RemoveRange(currentIndex + 1, steps.Count - currentIndex - 1);
            // With 50 entries at index 49, the oldest is removed and the cursor drops to 48, so
            // after the increment and append it is 49 again with 50 entries.
            if (steps.Count == PartitionLayout.maxSteps) {
                steps.RemoveRange(0, 1);
                currentIndex -= 1;
            }
            currentIndex++;
            ClosePlugin(newStep);
            RegisterIcon();
        }

        //操作步骤变化通知事件
        private void RegisterIcon() {
            int index = 0;
            // Handlers run in list order, each receiving this model.
            while (index != stepChangedHandlers.Count) {
                stepChangedHandlers[index](this);
                index++;
            }
        }

        //撤回步骤变化通知事件代理
        public delegate void MenuSettings(FunctionLayout model);
    }
}
