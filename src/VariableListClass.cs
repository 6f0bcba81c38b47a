namespace 图像快快V {
    struct Variable {
        public string Name;
        public double Value;
        public Variable(string name, double value) {
            Name = name;
            Value = value;
        }
    }

    /// <summary>
    /// Fixed-capacity pool of named values; live entries occupy indices 0..Length with no gaps, so
    /// indices shift after a delete.
    /// </summary>
    class VariableListClass {
        private Variable[] vList;
        /// <summary>
        /// 最大元素索引
        /// </summary>
        private int Length = -1;

        public VariableListClass(int size) {
            vList = new Variable[size];
        }

        /// <summary>
        /// 注册一个变量，没有变量置零
        /// </summary>
        /// <param name="name">变量名字</param>
        /// <param name="value">变量值</param>
        /// <returns>执行成功或失败</returns>
        public bool Add(string name, double value) {
            // Capacity is checked before the duplicate-name check, so a full pool rejects even an
            // existing name.
            if (Length < vList.GetLength(0) - 1) {
                if (Find(name) >= 0) {
                    return false;
                }
                // Increment first, so Length points at the new slot before it is written.
                Length += 1;
                vList[Length].Name = name;
                vList[Length].Value = value;
                return true;
            } else {
                return false; //超出容量
            }
        }

        /// <summary>
        /// 寻找变量下标
        /// </summary>
        /// <param name="name">变量名</param>
        /// <returns>变量下标，找不到时为-1</returns>
        public int Find(string name) {//找到下标或失败足够安全
            // Linear scan with ordinal string equality; the first match wins, which matters only
            // if renaming made names equal.
            for (int i = 0; i <= Length; i++) {
                if (name == vList[i].Name) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 读取变量的值
        /// </summary>
        /// <param name="index">变量下标</param>
        /// <returns>变量值</returns>
        public double Read(int index) {//读取变量
            if (index >= 0 && index <= Length) {
                return vList[index].Value;
            } else {
                // Out-of-range or unknown names read as 0, indistinguishable from a stored zero.
                return 0;
            }
        }

        /// <summary>
        /// 读取变量的值
        /// </summary>
        /// <param name="name">变量名字</param>
        /// <returns>变量值</returns>
        public double Read(string name) {//读取变量的值
            return Read(Find(name));
        }

        /// <summary>
        /// 删除变量
        /// </summary>
        /// <param name="index">变量下标</param>
        /// <returns>执行成功或失败</returns>
        public bool Delete(int index) {//删除变量
            if (index >= 0 && index <= Length) {
                // Delete swaps the last entry into the hole, so order is not preserved and the
                // last entry's index changes.
                if (index != Length) {
                    vList[index] = vList[Length];
                }
                // Stale data beyond Length is left in the array and later overwritten by Add.
                Length -= 1;
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// 删除变量
        /// </summary>
        /// <param name="name">变量名字</param>
        /// <returns>执行成功或失败</returns>
        public bool Delete(string name) {//删除变量
            return Delete(Find(name));
        }

        /// <summary>
        /// 修改变量的值
        /// </summary>
        /// <param name="index">变量下标</param>
        /// <param name="value">变量值</param>
        /// <returns>执行成功或失败</returns>
        public bool Change(int index, double value) {//修改变量值
            if (index >= 0 && index <= Length) {
                vList[index].Value = value;
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// 修改变量的值
        /// </summary>
        /// <param name="name">变量名字</param>
        /// <param name="value">变量值</param>
        /// <returns>执行成功或失败</returns>
        public bool Change(string name, double value) {//修改变量值
            return Change(Find(name), value);
        }


        /// <summary>
        /// 修改变量的名字
        /// </summary>
        /// <param name="index">变量下标</param>
        /// <param name="name">新变量名字</param>
        /// <returns>执行成功或失败</returns>
        public bool Change(int index, string name) {//修改变量名
            if (index >= 0 && index <= Length) {
                // No duplicate check here, so a rename can make two entries share a name, and Find
                // then returns only the lower index.
                vList[index].Name = name;
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// 修改变量的名字和值
        /// </summary>
        /// <param name="index">变量下标</param>
        /// <param name="name">新变量名字</param>
        /// <param name="value">新变量的值</param>
        /// <returns>执行成功或失败</returns>
        public bool Change(int index, string name, double value) {//修改变量值和名
            // Non-short-circuit & runs both changes; on a bad index both fail and nothing is
            // written.
            return Change(index, name) & Change(index, value);
        }

        /// <summary>
        /// 注册或修改指定变量
        /// </summary>
        /// <param name="name">变量名字</param>
        /// <param name="value">变量的值</param>
        /// <returns>执行成功或失败</returns>
        public bool Set(string name, double value) {//注册或修改变量
            // Add fails both for an existing name and for a full pool; in the latter case Change
            // still updates an existing name, but a new name fails.
            return Add(name, value) || Change(name, value);
        }

        /// <summary>
        /// 判断变量池是否为空
        /// </summary>
        /// <returns>是或否</returns>
        public bool IsEmpty() {
            return Length == -1;
        }

        /// <summary>
        /// 判断变量池是否已满
        /// </summary>
        /// <returns>是或否</returns>
        public bool IsFull() {
            return Length == vList.GetLength(0) - 1;
        }

        /// <summary>
        /// 清空变量池
        /// </summary>
        /// <returns>总是True</returns>
        public bool MakeEmpty() {
            // Only resets the count; slot contents are left in place.
            Length = -1;
            return true;
        }
    }
}
