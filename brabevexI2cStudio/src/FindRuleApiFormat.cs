/*
 * Turns a tree of rule nodes, whose Tag values hold ConfigurationStorage objects, into find-rule
 * objects from the I2C API. GetFindSequences takes each checked top-level node to
 * GetFindRuleMessages. That method builds a logic container, recurses into "FindRuleRootNode"
 * folders and hands "FindRuleNode" leaves to GetFindMessage. GetFindMessage reads the leaf's
 * "find_rule_configuration" and picks one builder per TypeOfCreator value; most builders return
 * null when the configuration's TypeOfCreator is not their own kind. GetTestpinRules walks the
 * same tree separately and collects testpin configurations instead of rule objects. The only
 * shared state is m_version, which is stamped on every default ConfigurationStorage created when a
 * key is absent.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Holds no per-call state besides the fixed m_version, so one instance can serve repeated
    /// conversions of different trees.
    /// </summary>
    public class FindRuleApiFormat
    {
        /// <summary>
        /// Version given to every fallback ConfigurationStorage built in this class when a stored
        /// sub-configuration is absent; it is set once in the constructor and never reassigned.
        /// </summary>
        private Version m_version;

        public FindRuleApiFormat()
        {
            // always representing version 1.0 of configurations
            m_version = new Version(1, 0);
        }

        /// <summary>
        /// Only checked top-level nodes contribute, and the result keeps node order. An unchecked
        /// node is skipped together with its whole subtree. An empty collection yields an empty
        /// list. Each entry is the container built by GetFindRuleMessages for one node.
        /// </summary>
        public List<FindRuleMessage> GetFindSequences(TreeNodeCollection time_rule_nodes)
        {
            // A null collection raises NullReferenceException, not ArgumentNullException, so
            // callers that catch must expect that type.
            if (time_rule_nodes == null)
            {
                throw new System.NullReferenceException("GetFindSequences: Parameter 'time_rule_nodes' is null.");
            }

            List<FindRuleMessage> find_sequences = new List<FindRuleMessage>();

            // Example: nodes A (checked), B (unchecked) and C (checked) produce a list of two
            // containers, built from A and then from C.
            for (int i = 0; i < time_rule_nodes.Count; i++)
            {
                if (time_rule_nodes[i].Checked)
                {
                    FindRuleMessage find_message = null;
                    find_message = GetFindRuleMessages(time_rule_nodes[i]);
                    if (find_message != null)
                    {
                        find_sequences.Add(find_message);
                    }
                }
            }

            return find_sequences;
        }

        /// <summary>
        /// Unlike GetFindSequences, this returns the raw "FindRuleInputTestpin" configurations
        /// rather than FindRuleTestPin objects, flattened across all checked top-level nodes into
        /// one list.
        /// </summary>
        public List<ConfigurationStorage> GetTestpinRules(TreeNodeCollection time_rule_nodes)
        {
            if (time_rule_nodes == null)
            {
                throw new System.NullReferenceException("GetTestpinRules: Parameter 'time_rule_nodes' is null.");
            }

            List<ConfigurationStorage> configurations = new List<ConfigurationStorage>();

            for (int i = 0; i < time_rule_nodes.Count; i++)
            {
                if (time_rule_nodes[i].Checked)
                {
                    // AddRange flattens the per-node lists, so a checked node without testpin
                    // leaves adds nothing and the ordering follows the tree depth-first.
                    configurations.AddRange(GetTestpinRule(time_rule_nodes[i]));
                }
            }

            return configurations;
        }

        /// <summary>
        /// Recursive, depth-first collection under one node. Children are visited whether or not
        /// they are checked; only the top-level call in GetTestpinRules filters on Checked.
        /// </summary>
        private List<ConfigurationStorage> GetTestpinRule(TreeNode rule_node)
        {
            if (rule_node == null)
            {
                throw new System.NullReferenceException("GetTestpinRule: Parameter 'rule_node' is null.");
            }

            List<ConfigurationStorage> configurations = new List<ConfigurationStorage>();

            // The direct cast throws InvalidCastException if the Tag holds another type. A null
            // Tag or a node without children returns the empty list.
            if ((ConfigurationStorage)rule_node.Tag != null && rule_node.Nodes.Count > 0)
            {
                foreach (TreeNode node in rule_node.Nodes)
                {
                    // Each child's Tag must be a non-null ConfigurationStorage; a null Tag makes
                    // the TypeOfCreator access on the next line throw NullReferenceException.
                    ConfigurationStorage configuration = (ConfigurationStorage)node.Tag;

                    // A folder node is searched recursively only when it has children; its results
                    // are appended in the order they were found.
                    if (configuration.TypeOfCreator == "FindRuleRootNode" && node.Nodes.Count > 0)
                    {
                        foreach (ConfigurationStorage testpin_config in GetTestpinRule(node))
                        {
                            configurations.Add(testpin_config);
                        }
                    }

                    // A rule leaf contributes only when its inner configuration is a testpin kind.
                    // Every other rule kind, and a leaf without "find_rule_configuration", adds
                    // nothing.
                    if (configuration.TypeOfCreator == "FindRuleNode")
                    {
                        ConfigurationStorage find_rule_configuration =
                            configuration.GetValueWithDefault<ConfigurationStorage>("find_rule_configuration", null);
                        if (find_rule_configuration != null && find_rule_configuration.TypeOfCreator == "FindRuleInputTestpin")
                        {
                            configurations.Add(find_rule_configuration);
                        }
                    }
                }
            }

            return configurations;
        }

        /// <summary>
        /// Returns null for a null node, a Tag that is not a ConfigurationStorage, a missing
        /// "find_rule_configuration" or a TypeOfCreator that matches no case. GetFindRuleMessages
        /// adds whatever comes back to its container.
        /// </summary>
        private FindRuleMessage GetFindMessage(TreeNode node)
        {
            if (node == null)
            {
                return null;
            }

            // The "as" cast yields null instead of throwing when the Tag holds another type, which
            // is why this path returns null where other methods here would throw.
            ConfigurationStorage configuration = node.Tag as ConfigurationStorage;

            if (configuration == null)
            {
                return null;
            }

            FindRuleMessage rule_message = null;

            ConfigurationStorage find_rule_configuration = 
                configuration.GetValueWithDefault<ConfigurationStorage>("find_rule_configuration", null);
            if (find_rule_configuration != null)
            {
                // Rule kinds that already produce a message-level rule are assigned directly. The
                // address, data, data-any-position, status and length builders produce sub-message
                // rules, so they are wrapped in a FindRuleSubMessageContainerAnyPos, which can be
                // stored in the FindRuleMessage variable.
                switch (find_rule_configuration.TypeOfCreator)
                {
                    case "FindRuleInputMessage":
                        // create a rule (FindRuleMessage) to use with the tracer
                        rule_message = GetFindRuleMessage(find_rule_configuration);
                        break;
                    case "FindRuleInputAddress":
                        // create a rule (FindRuleSubMessage) to use with the tracer
                        rule_message = new FindRuleSubMessageContainerAnyPos
                        {
                            SubMessage = GetFindRuleI2cAddress(find_rule_configuration)
                        };
                        break;
                    case "FindRuleInputData":
                        // create a rule (FindRuleSubMessage) to use with the tracer
                        rule_message = new FindRuleSubMessageContainerAnyPos
                        {
                            SubMessage = GetFindRuleData(find_rule_configuration)
                        };
                        break;
                    case "FindRuleInputDataAnyPos":
                        // create a rule (FindRuleSubMessage) to use with the tracer
                        rule_message = new FindRuleSubMessageContainerAnyPos
                        {
                            SubMessage = GetFindRuleDataAnyPos(find_rule_configuration)
                        };
                        break;
                    case "FindRuleInputStatus":
                        // create a rule (FindRuleSubMessage) to use with the tracer
                        rule_message = new FindRuleSubMessageContainerAnyPos
                        {
                            SubMessage = GetFindRuleDataStatus(find_rule_configuration)
                        };
                        break;
                    // GetFindRuleEvent does not check TypeOfCreator, so this case always yields an
                    // error rule; a missing "event" key gives I2C_PROTOCOL_ERROR.
                    case "FindRuleInputEvent":
                        rule_message = GetFindRuleEvent(find_rule_configuration);
                        break;
                    case "FindRuleInputDorlenexRegister":
                        // create a rule (FindRuleMessage) to use with the tracer
                        rule_message = GetFindRuleDorlenexRegister(find_rule_configuration);
                        break;
                    case "FindRuleInputDorlenexValue":
                        // create a rule (FindRuleMessage) to use with the tracer
                        rule_message = GetFindRuleDorlenexValue(find_rule_configuration);
                        break;
                    case "FindRuleInputLength":
                        // create a rule (FindRuleSubMessage) to use with the tracer
                        rule_message = new FindRuleSubMessageContainerAnyPos
                        {
                            SubMessage = GetFindRuleDataLength(find_rule_configuration)
                        };
                        break;
                    case "FindRuleInputSubmessage":
                        // create a rule (FindRuleSubMessage) to use with the tracer
                        rule_message = GetFindRuleSubMessage(find_rule_configuration);
                        break;
                    // The testpin builder returns null only for a different TypeOfCreator, which
                    // cannot occur here because the case already matched it.
                    case "FindRuleInputTestpin":
                        rule_message = GetFindRuleTestpin(find_rule_configuration);
                        break;
                    // At message level, "FindRuleInputTime" becomes an idle-time rule. Inside a
                    // sub-message, the same TypeOfCreator is read by GetFindRuleByteTime or
                    // GetFindRuleSubMessageTime instead.
                    case "FindRuleInputTime":
                        // create a rule (FindRuleMessage) to use with the tracer
                        rule_message = GetFindRuleIdleTime(find_rule_configuration);
                        break;
                }
            }
            
            return rule_message;
        }

        /// <summary>
        /// Builds one FindRuleI2cAddress per entry, each holding exactly one address. Input order
        /// is preserved so that index i lines up with index i of GetFindRuleAddressStatus. An empty
        /// input gives an empty list.
        /// </summary>
        private List<FindRuleI2cAddress> GetFindRuleAddress(List<FindAddress> find_addresses)
        {
            if (find_addresses == null)
            {
                throw new System.NullReferenceException("GetFindRuleAddress: Parameter 'find_addresses' is null.");
            }

            List<FindRuleI2cAddress> addresses = new List<FindRuleI2cAddress>();

            // retrieve address rules and construct a FindRuleI2cAddress object for each address
            foreach (FindAddress find_address in find_addresses)
            {
                FindRuleI2cAddress address = new FindRuleI2cAddress();
                address.I2cAddresses.Add(find_address.Address);
                addresses.Add(address);
            }
            
            return addresses;
        }

        /// <summary>
        /// Maps each entry's Status to three flags. Example: ACK_NACK sets FindWithAck and
        /// FindWithNack to true and FindWithNoConfirmation to false. A Status outside the four
        /// cases leaves the flags unassigned by this method. A null list throws when the foreach
        /// starts.
        /// </summary>
        private List<FindRuleI2cAddressStatus> GetFindRuleAddressStatus(List<FindAddress> find_addresses)
        {
            List<FindRuleI2cAddressStatus> address_status = new List<FindRuleI2cAddressStatus>();

            // retrieve address rules and construct a FindRuleI2cAddressStatus object for each address

            foreach (FindAddress find_address in find_addresses)
            {
                FindRuleI2cAddressStatus status = new FindRuleI2cAddressStatus();
                switch (find_address.Status)
                {
                    case FindRuleBase.ByteStatus.ACK:
                        status.FindWithAck = true;
                        status.FindWithNack = false;
                        status.FindWithNoConfirmation = false;
                        break;
                    case FindRuleBase.ByteStatus.ACK_NACK:
                        status.FindWithAck = true;
                        status.FindWithNack = true;
                        status.FindWithNoConfirmation = false;
                        break;
                    case FindRuleBase.ByteStatus.NACK:
                        status.FindWithAck = false;
                        status.FindWithNack = true;
                        status.FindWithNoConfirmation = false;
                        break;
                    case FindRuleBase.ByteStatus.NO_CONFIRMATION:
                        status.FindWithAck = false;
                        status.FindWithNack = false;
                        status.FindWithNoConfirmation = true;
                        break;
                }
                // The status object is added even when no case matched, so the output always has
                // one entry per input. GetFindRuleI2cAddress's index pairing relies on this.
                address_status.Add(status);
            }
            
            return address_status;
        }

        /// <summary>
        /// Called only from the sub-message builders; a TypeOfCreator other than
        /// "FindRuleInputTime" returns null, and the caller then omits the rule.
        /// </summary>
        private FindRuleByteTime GetFindRuleByteTime(ConfigurationStorage configuration)
        {
            if (configuration == null)
            {
                throw new System.NullReferenceException("GetFindRuleByteTime: Parameter 'configuration' is null.");
            }

            if (configuration.TypeOfCreator != "FindRuleInputTime")
            {
                return null;
            }

            // get time range, and construct FindRuleByteTime to return
            TimeRange time_range = new TimeRange();
            // When "time_range" is absent, a fresh "TimeRange" configuration is supplied, so the
            // minimum and maximum come from TimeRange's own defaults.
            time_range.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>("time_range",
                new ConfigurationStorage("TimeRange", m_version));
           
            return new FindRuleByteTime
            {
                MaximumTime = time_range.TimestampMax,
                MinimumTime = time_range.TimestampMin
            };
        }

        /// <summary>
        /// Reads "num_of_data_rules", then the keys data_rule_0 up to data_rule_(n-1). Example: a
        /// count of 2 reads data_rule_0 and data_rule_1 and yields a FindRuleData with two values.
        /// A zero or missing count gives a FindRuleData with no values.
        /// </summary>
        private FindRuleData GetFindRuleData(ConfigurationStorage configuration)
        {
            if (configuration == null)
            {
                throw new System.NullReferenceException("GetFindRuleDataByte: Parameter 'configuration' is null.");
            }

            if (configuration.TypeOfCreator != "FindRuleInputData")
            {
                return null;
            }
            
            List<FindData> data_rules = new List<FindData>();

            int num_of_rules = configuration.GetValueWithDefault<int>("num_of_data_rules", 0);

            for (int i = 0; i < num_of_rules; i++)
            {
                // retrieve rule
                FindData data = new FindData();
                // A missing key assigns a null configuration to the FindData, and the entry is
                // still kept.
                data.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>(
                    string.Format("data_rule_{0}", i), null);
                if (data != null)
                {
                    data_rules.Add(data);
                }
            }

            // create logical container for all the parsed data rules
            FindLogicContainerSubMessage data_container = new FindLogicContainerSubMessage();
            data_container.LogicOperation = FindLogicContainerSubMessage.Logic.AND;

            // create rules and store in data container
            FindRuleData data_sub_message = new FindRuleData();
            foreach (FindData data in data_rules)
            {
                // Each value copies the data byte, its don't-care mask and its position, in the
                // stored index order.
                FindRuleData.Value value = new FindRuleData.Value();
                value.Data = data.Data;
                value.DontCare = data.DontCareMask;
                value.Position = data.Position;
                data_sub_message.Values.Add(value);
            }

            return data_sub_message;
        }

        /// <summary>
        /// Works the same way as GetFindRuleData but uses the keys "num_of_data_bytes" and
        /// data_byte_any_pos_i, and its values carry no Position.
        /// </summary>
        private FindRuleDataAnyPos GetFindRuleDataAnyPos(ConfigurationStorage configuration)
        {
            if (configuration == null)
            {
                throw new System.NullReferenceException("GetFindRuleDataAnyPos: Parameter 'configuration' is null.");
            }

            if (configuration.TypeOfCreator != "FindRuleInputDataAnyPos")
            {
                return null;
            }

            List<FindDataAnyPos> data_rules = new List<FindDataAnyPos>();

            int num_of_rules = configuration.GetValueWithDefault<int>("num_of_data_bytes", 0);

            for (int i = 0; i < num_of_rules; i++)
            {
                // retrieve rule
                FindDataAnyPos data = new FindDataAnyPos();
                data.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>(
                    string.Format("data_byte_any_pos_{0}", i), null);
                if (data != null)
                {
                    data_rules.Add(data);
                }
            }

            // create logical container for all the parsed data rules
            FindLogicContainerSubMessage data_container = new FindLogicContainerSubMessage();
            data_container.LogicOperation = FindLogicContainerSubMessage.Logic.AND;

            // create rules and store in data container
            FindRuleDataAnyPos data_sub_message = new FindRuleDataAnyPos();
            foreach (FindDataAnyPos data in data_rules)
            {
                FindRuleDataAnyPos.Value value = new FindRuleDataAnyPos.Value();
                value.Data = data.Data;
                value.DontCare = data.DontCareMask;
                data_sub_message.Values.Add(value);
            }

            return data_sub_message;
        }

        /// <summary>
        /// A missing "data_status" key defaults to NACK. An enum value other than NACK or ACK
        /// leaves Status as the new FindRuleDataStatus holds it.
        /// </summary>
        private FindRuleDataStatus GetFindRuleDataStatus(ConfigurationStorage configuration)
        {
            if (configuration == null)
            {
                throw new System.NullReferenceException("GetFindRuleDataStatus: Parameter 'configuration' is null.");
            }

            if (configuration.TypeOfCreator != "FindRuleInputStatus")
            {
                return null;
            }

            // create a data sub message containing the specified byte status
            FindRuleDataStatus data_status = new FindRuleDataStatus();
            FindRuleBase.DataStatus status =
                configuration.GetValueWithDefault<FindRuleBase.DataStatus>("data_status", FindRuleBase.DataStatus.NACK);
            switch (status)
            {
                case FindRuleBase.DataStatus.NACK:
                    data_status.Status = FindRuleDataStatus.NackAck.NACK;
                    break;
                case FindRuleBase.DataStatus.ACK:
                    data_status.Status = FindRuleDataStatus.NackAck.ACK;
                    break;
            }
            
            return data_status;
        }

        /// <summary>
        /// Builds an OR container with one AND pair of address and status for each stored address
        /// rule. Example: address_rule_0 with ACK and address_rule_1 with NACK give OR[AND[addr0,
        /// ack-only], AND[addr1, nack-only]]. A zero count returns an OR container with no rules.
        /// </summary>
        private FindLogicContainerSubMessage GetFindRuleI2cAddress(ConfigurationStorage configuration)
        {
            if (configuration == null)
            {
                throw new System.NullReferenceException("GetFindRuleI2cAddress: Parameter 'configuration' is null.");
            }

            if (configuration.TypeOfCreator != "FindRuleInputAddress")
            {
                return null;
            }

            List<FindAddress> find_addresses = new List<FindAddress>();
            // The count decides how many address_rule_i keys are read; entries past the count are
            // ignored even if stored.
            int num_of_addresses = configuration.GetValueWithDefault<int>("num_of_address_rules", 0);

            // retrieve address configurations
            for (int i = 0; i < num_of_addresses; i++)
            {
                FindAddress find_address = new FindAddress();
                find_address.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>(string.Format("address_rule_{0}", i), null);
                if (find_address != null)
                {
                    find_addresses.Add(find_address);
                }
            }

            // construct list of FindRuleI2cAddress objects
            List<FindRuleI2cAddress> addresses = GetFindRuleAddress(find_addresses);

            // construct list of FindRuleI2cAddressStatus objects
            List<FindRuleI2cAddressStatus> address_status = GetFindRuleAddressStatus(find_addresses);

            // create logical container for all the parsed address rules
            FindLogicContainerSubMessage addresses_container = new FindLogicContainerSubMessage();
            // if multiple addresses are set, a logical operation -- OR -- is used between them
            addresses_container.LogicOperation = FindLogicContainerSubMessage.Logic.OR;
            // addresses[i] and address_status[i] describe the same FindAddress because both helper
            // methods emit exactly one item per input, in input order.
            for (int i = 0; i < addresses.Count; i++)
            {
                // create container for address and status. The logical operation between must be AND
                FindLogicContainerSubMessage container = new FindLogicContainerSubMessage();
                container.LogicOperation = FindLogicContainerSubMessage.Logic.AND;

                // add address and status to the status container
                container.Rules.Add(addresses[i]);
                container.Rules.Add(address_status[i]);

                // add the status container to the main address container
                addresses_container.Rules.Add(container);
            }

            return addresses_container;
        }

        /// <summary>
        /// Returns null for a TypeOfCreator other than "FindRuleInputLength"; otherwise it turns
        /// the stored range into minimum and maximum lengths.
        /// </summary>
        private FindRuleDataLength GetFindRuleDataLength(ConfigurationStorage configuration)
        {
            if (configuration == null)
            {
                throw new System.NullReferenceException("GetFindRuleDataLength: Parameter 'configuration' is null.");
            }

            if (configuration.TypeOfCreator != "FindRuleInputLength")
            {
                return null;
            }

            // get length range, and construct FindRuleDataLength to return

            Range length = new Range();
            // When "length_range" is missing, a default "FindRuleLength" configuration is used, so
            // the bounds come from Range's defaults.
            length.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>("length_range",
                new ConfigurationStorage("FindRuleLength", m_version));
           
            // Both bounds pass through explicit int casts before they are stored as lengths.
            return new FindRuleDataLength
            {
                MaximumLength = (int)length.RangeMax,
                MinimumLength = (int)length.RangeMin
            };
        }

        /// <summary>
        /// Builds an AND message container with two rules, the register rule and an address rule
        /// wrapped as an any-position sub-message. Data bytes are read from "num_byte_data" and
        /// data_i, and second bytes from "num_byte_data2nd" and data2nd_i. Example: num_byte_data 3
        /// reads data_0, data_1 and data_2. A missing byte reads as 0.
        /// </summary>
        private FindRuleMessage GetFindRuleDorlenexRegister(ConfigurationStorage configuration)
        {
            if (configuration == null)
            {
                throw new System.NullReferenceException("GetFindRuleDorlenexRegister: Parameter 'configuration' is null.");
            }

            if (configuration.TypeOfCreator != "FindRuleInputDorlenexRegister")
            {
                return null;
            }

            FindLogicContainerMessage temp = new FindLogicContainerMessage();
            temp.LogicOperation = FindLogicContainerMessage.Logic.AND;

            FindRuleDorlenexRegister findRuleDorlenexRegister = new FindRuleDorlenexRegister();

            int dataSize = configuration.GetValueWithDefault<int>("num_byte_data", 0);

            ArrayListByte data = new ArrayListByte();
            // retrieve data bytes
            for (int i = 0; i < dataSize; i++)
            {
                data.Add(configuration.GetValueWithDefault<byte>(string.Format("data_{0}", i), 0x0));
            }

            // Data is assigned before the same list is cleared and refilled for the second byte
            // sequence, so this order of steps must be kept.
            findRuleDorlenexRegister.Data = data.ByteArray;

            dataSize = configuration.GetValueWithDefault<int>("num_byte_data2nd", 0);

            data.Clear();

            // retrieve second data bytes
            for (int i = 0; i < dataSize; i++)
            {
                data.Add(configuration.GetValueWithDefault<byte>(string.Format("data2nd_{0}", i), 0x0));
            }

            findRuleDorlenexRegister.Data2nd = data.ByteArray;
            // Defaults when keys are absent: direction TX, id empty and pec PecType.PEC.
            findRuleDorlenexRegister.Direction = configuration.GetValueWithDefault<FindRuleDorlenexRegister.TxRx>("direction", FindRuleDorlenexRegister.TxRx.TX);
            findRuleDorlenexRegister.Id = configuration.GetValueWithDefault<string>("id", string.Empty);
            findRuleDorlenexRegister.Pec = configuration.GetValueWithDefault<FindRuleDorlenexRegister.PecType>("pec", FindRuleDorlenexRegister.PecType.PEC);
          
            temp.Rules.Add(findRuleDorlenexRegister);

            // When "i2c_address" is missing, the address rule is still added but its address list
            // is empty.
            FindRuleI2cAddress i2cAddress = new FindRuleI2cAddress();
            I2cAddress i2c_address = configuration.GetValueWithDefault<I2cAddress>("i2c_address", null);
            if (null != i2c_address)
            {
                i2cAddress.I2cAddresses.Add(i2c_address); 
            }
            FindRuleSubMessageContainerAnyPos addressContainer = new FindRuleSubMessageContainerAnyPos();
            addressContainer.SubMessage = i2cAddress;
          
            temp.Rules.Add(addressContainer);

            return temp;
        }
        /// <summary>
        /// Same container shape as the register builder: an AND of the value rule and a wrapped
        /// address rule. Direction defaults to NO_CARE, and "pec" is read as an int and cast to
        /// PecType, defaulting to 0.
        /// </summary>
        private FindRuleMessage GetFindRuleDorlenexValue(ConfigurationStorage configuration)
        {
            if (configuration == null)
            {
                throw new System.NullReferenceException("GetFindRuleDorlenexValue: Parameter 'configuration' is null.");
            }

            if (configuration.TypeOfCreator != "FindRuleInputDorlenexValue")
            {
                return null;
            }

            FindLogicContainerMessage temp = new FindLogicContainerMessage();
            temp.LogicOperation = FindLogicContainerMessage.Logic.AND;

            FindRuleDorlenexValue findRuleDorlenexValue = new FindRuleDorlenexValue();
            findRuleDorlenexValue.Direction = configuration.GetValueWithDefault<FindRuleDorlenexValue.TxRx>("direction", FindRuleDorlenexValue.TxRx.NO_CARE);
            findRuleDorlenexValue.Id = configuration.GetValueWithDefault<string>("id", string.Empty);
            findRuleDorlenexValue.Pec = (FindRuleDorlenexValue.PecType)configuration.GetValueWithDefault<int>("pec", 0);

            ConfigurationStorage value_min = configuration.GetValueWithDefault<ConfigurationStorage>("value_raw_min", null);
            ConfigurationStorage value_max = configuration.GetValueWithDefault<ConfigurationStorage>("value_raw_max", null);

            // Without "value_raw_min", ValueRawMin and ValueRawMax stay as the new
            // FindRuleDorlenexValue holds them, and the rule is still added.
            if (null != value_min)
            {
                string dorleNexDeviceType = value_min.GetValueWithDefault<string>("dorlenex_device_type", string.Empty);
                
                // Once value_raw_min is stored, value_raw_max and both dorlenex_mask entries must be
                // stored too. If one is missing, the next member access throws
                // NullReferenceException.
                ConfigurationStorage maskmax = value_max.GetValueWithDefault<ConfigurationStorage>("dorlenex_mask", null);
                ConfigurationStorage mask = value_min.GetValueWithDefault<ConfigurationStorage>("dorlenex_mask", null);

                // The variant is chosen from the max mask's TypeOfCreator. For the array, ascii
                // and string variants, only the min mask is read and the same value goes to both
                // bounds, making an exact-match range; only the int variant reads separate bounds.
                if ("DorlenexValueMaskArray" == maskmax.TypeOfCreator)
                {
                    ArrayListByte data = new ArrayListByte();
                    // retrieve value bytes
                    int dataSize = mask.GetValueWithDefault<int>("hic_value_num", 0);
                    for (int i = 0; i < dataSize; i++)
                    {
                        data.Add(mask.GetValueWithDefault<byte>(string.Format("hic_value_{0}", i), 0x0));
                    }

                    findRuleDorlenexValue.ValueRawMin = findRuleDorlenexValue.ValueRawMax = data.ByteArray;
                }
                else if ("DorlenexValueMaskAscii" == maskmax.TypeOfCreator)
                {
                    findRuleDorlenexValue.ValueRawMin = findRuleDorlenexValue.ValueRawMax = mask.GetValueWithDefault<byte>("bic_value", 0x0);
                }
                else if ("DorlenexValueMaskInt" == maskmax.TypeOfCreator)
                {
                    // The signed flag is read from the min mask only and governs both bounds. The
                    // explicit decimal-to-int or decimal-to-uint casts truncate toward zero (12.7
                    // becomes 12) and throw OverflowException when out of range, for example -1 in
                    // the unsigned branch.
                    if (mask.GetValueWithDefault<bool>("signed_value", false))
                    {
                        findRuleDorlenexValue.ValueRawMax = (int)maskmax.GetValueWithDefault<decimal>("nud_value", 0); 
                        findRuleDorlenexValue.ValueRawMin = (int)mask.GetValueWithDefault<decimal>("nud_value", 0); 
                    }
                    else
                    {
                        findRuleDorlenexValue.ValueRawMax = (uint)maskmax.GetValueWithDefault<decimal>("nud_value", 0);
                        findRuleDorlenexValue.ValueRawMin = (uint)mask.GetValueWithDefault<decimal>("nud_value", 0); 
                    }
                }
                else if ("DorlenexValueMaskString" == maskmax.TypeOfCreator)
                {
                    // A mask TypeOfCreator that matches none of the four variants leaves both
                    // bounds untouched.
                    findRuleDorlenexValue.ValueRawMin = findRuleDorlenexValue.ValueRawMax = mask.GetValueWithDefault<string>("find_string", string.Empty);
                }
            }
            temp.Rules.Add(findRuleDorlenexValue);

            // Same address handling as the register builder: a missing "i2c_address" yields an
            // address rule with an empty list.
            FindRuleI2cAddress i2cAddress = new FindRuleI2cAddress();
            I2cAddress i2c_address = configuration.GetValueWithDefault<I2cAddress>("i2c_address", null);
            if (null != i2c_address)
            {
                i2cAddress.I2cAddresses.Add(i2c_address);
            }
            FindRuleSubMessageContainerAnyPos addressContainer = new FindRuleSubMessageContainerAnyPos();
            addressContainer.SubMessage = i2cAddress;

            temp.Rules.Add(addressContainer);

            return temp;
        }

        /// <summary>
        /// Builds an AND container whose optional parts are added in a fixed order: sub-messages,
        /// message time, idle time, events and testpins. Each part is enabled by its own use_ flag,
        /// and a false or missing flag skips the part even when its settings are stored.
        /// </summary>
        private FindRuleMessage GetFindRuleMessage(ConfigurationStorage configuration)
        {
            if (configuration == null)
            {
                throw new System.NullReferenceException("GetFindRuleMessage: Parameter 'configuration' is null.");
            }

            if (configuration.TypeOfCreator != "FindRuleInputMessage")
            {
                return null;
            }

            FindLogicContainerMessage message = new FindLogicContainerMessage();
            message.LogicOperation = FindLogicContainerMessage.Logic.AND;

            // sub message rule
            if (configuration.GetValueWithDefault<bool>("use_submessage", false))
            {
                // "no_of_submessages" bounds the keys submessage_0 to submessage_(n-1). Missing
                // entries are dropped here, so a sub-message's position comes from its own
                // "position" key, not from its index.
                int num_of_submessages = configuration.GetValueWithDefault<int>("no_of_submessages", 0);

                List<ConfigurationStorage> submessage_configs = new List<ConfigurationStorage>();
                // retrieve submessage configurations
                for (int i = 0; i < num_of_submessages; i++)
                {
                    ConfigurationStorage submessage_config = configuration.GetValueWithDefault<ConfigurationStorage>(
                        string.Format("submessage_{0}", i), null);
                    if (submessage_config != null)
                    {
                        submessage_configs.Add(submessage_config);
                    }
                }

                // add submessage rules to message type
                message.Rules.Add(GetNestedFindRuleSubMessages(submessage_configs));
            }

            // message timerange rule
            if (configuration.GetValueWithDefault<bool>("use_message_time", false))
            {
                // GetFindRuleMessageTime does not check TypeOfCreator, so with the flag set, a
                // message-time rule is always added, using default times if "message_time" is
                // missing.
                FindRuleMessageTime message_time = GetFindRuleMessageTime(configuration.GetValueWithDefault<ConfigurationStorage>(
                    "message_time", new ConfigurationStorage("FindRuleTime", m_version)));
                if (message_time != null)
                {
                    message.Rules.Add(message_time);
                }
            }

            // idle timerange rule
            if (configuration.GetValueWithDefault<bool>("use_idle_time", false))
            {
                // The idle-time builder likewise accepts any configuration, so the null check
                // never drops this rule.
                FindRuleIdleTime idle_time = GetFindRuleIdleTime(configuration.GetValueWithDefault<ConfigurationStorage>(
                    "idle_time", new ConfigurationStorage("FindRuleTime", m_version)));
                if (idle_time != null)
                {
                    message.Rules.Add(idle_time);
                }
            }

            // events rule
            if (configuration.GetValueWithDefault<bool>("use_events", false))
            {
                // A missing "event" configuration falls back to a default one, whose own missing
                // "event" key yields I2C_PROTOCOL_ERROR.
                FindRuleError error = GetFindRuleEvent(configuration.GetValueWithDefault<ConfigurationStorage>(
                    "event", new ConfigurationStorage("FindRuleEvent", m_version)));
                if (error != null)
                {
                    message.Rules.Add(error);
                }
            }

            // testpins rule
            if (configuration.GetValueWithDefault<bool>("use_testpins", false))
            {
                // The fallback configuration carries TypeOfCreator "FindRuleInputTestpin", so it
                // passes the builder's check and gives pin 0 with RISING_EDGE. A stored
                // configuration of another type returns null and is skipped.
                FindRuleTestPin testpins = GetFindRuleTestpin(configuration.GetValueWithDefault<ConfigurationStorage>(
                    "testpins", new ConfigurationStorage("FindRuleInputTestpin", m_version)));
                if (testpins != null)
                {
                    message.Rules.Add(testpins);
                }
            }

            return message;
        }

        /// <summary>
        /// Performs no TypeOfCreator check, so any configuration produces an error rule. error_type
        /// starts at I2C_PROTOCOL_ERROR, so an event value outside the four cases also maps to
        /// I2C_PROTOCOL_ERROR.
        /// </summary>
        private FindRuleError GetFindRuleEvent(ConfigurationStorage configuration)
        {
            if (configuration == null)
            {
                throw new System.NullReferenceException("GetFindRuleEvent: Parameter 'configuration' is null.");
            }

            FindRuleError error = new FindRuleError();
            FindRuleError.ErrorType error_type = FindRuleError.ErrorType.I2C_PROTOCOL_ERROR;
            FindRuleBase.Events event_id = configuration.GetValueWithDefault<FindRuleBase.Events>(
                "event", FindRuleBase.Events.I2C_PROTOCOL_ERROR);
            switch (event_id)
            {
                case FindRuleBase.Events.I2C_PROTOCOL_ERROR:
                    error_type = FindRuleError.ErrorType.I2C_PROTOCOL_ERROR;
                    break;
                case FindRuleBase.Events.SMBUS_POWER_DOWN:
                    error_type = FindRuleError.ErrorType.SMBUS_POWER_DOWN;
                    break;
                case FindRuleBase.Events.SMBUS_POWER_UP:
                    error_type = FindRuleError.ErrorType.SMBUS_POWER_UP;
                    break;
                case FindRuleBase.Events.TRACER_RESTARTED:
                    error_type = FindRuleError.ErrorType.TRACER_RESTARTED;
                    break;
            }
            error.Error = error_type;

            return error;
        }

        /// <summary>
        /// Reads only "time_range" and never checks TypeOfCreator. It serves both the message-level
        /// "FindRuleInputTime" case and the idle-time part of a message rule.
        /// </summary>
        private FindRuleIdleTime GetFindRuleIdleTime(ConfigurationStorage configuration)
        {
            if (configuration == null)
            {
                throw new System.NullReferenceException("GetFindRuleIdleTime: Parameter 'configuration' is null.");
            }

            // get time range, and construct IdleTime rule to return
            TimeRange time_range = new TimeRange();
            time_range.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>("time_range",
                new ConfigurationStorage("TimeRange", m_version));

            return new FindRuleIdleTime
            {
                MaximumTime = time_range.TimestampMax,
                MinimumTime = time_range.TimestampMin
            };
        }

        /// <summary>
        /// Reads "time_range" without a TypeOfCreator check, so GetFindRuleMessage's null check
        /// after it never drops the rule.
        /// </summary>
        private FindRuleMessageTime GetFindRuleMessageTime(ConfigurationStorage configuration)
        {
            if (configuration == null)
            {
                throw new System.NullReferenceException("GetFindRuleMessageTime: Parameter 'configuration' is null.");
            }

            // get time range, and construct MessageTime rule to return
            TimeRange time_range = new TimeRange();
            time_range.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>("time_range",
                new ConfigurationStorage("TimeRange", m_version));

            return new FindRuleMessageTime
            {
                MaximumTime = time_range.TimestampMax,
                MinimumTime = time_range.TimestampMin
            };
        }

        /// <summary>
        /// Unlike the idle-time and message-time builders, this one returns null unless
        /// TypeOfCreator is "FindRuleInputTime".
        /// </summary>
        private FindRuleSubMessageTime GetFindRuleSubMessageTime(ConfigurationStorage configuration)
        {
            if (configuration == null)
            {
                throw new System.NullReferenceException("GetFindRuleSubMessageTime: Parameter 'configuration' is null.");
            }

            if (configuration.TypeOfCreator != "FindRuleInputTime")
            {
                return null;
            }

            // get time range, and construct FindRuleSubMessageTime to return
            TimeRange time_range = new TimeRange();
            time_range.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>("time_range",
                new ConfigurationStorage("TimeRange", m_version));
           
            return new FindRuleSubMessageTime
            {
                MaximumTime = time_range.TimestampMax,
                MinimumTime = time_range.TimestampMin
            };
        }

        /// <summary>
        /// Returns null for another TypeOfCreator; otherwise the result comes from
        /// GetFindRuleSubMessageAnyPos, which repeats the same check. The return type lets a
        /// sub-message stand as a message-level rule.
        /// </summary>
        private FindRuleMessage GetFindRuleSubMessage(ConfigurationStorage configuration)
        {
            if (configuration == null)
            {
                throw new System.NullReferenceException("GetFindRuleSubMessage: Parameter 'configuration' is null.");
            }

            if (configuration.TypeOfCreator != "FindRuleInputSubmessage")
            {
                return null;
            }

            FindRuleHeader header = new FindRuleHeader();
            header.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>("rule_header",
                new ConfigurationStorage("FindRuleHeader", m_version));

            return GetFindRuleSubMessageAnyPos(configuration);            
        }

        /// <summary>
        /// Configuration used to crate a FindRuleSubMessageContainerAnyPos object.
        /// </summary>
        private FindRuleSubMessageContainerAnyPos GetFindRuleSubMessageAnyPos(ConfigurationStorage configuration)
        {
            // Builds an AND container of optional sub-rules in a fixed order: address, data, data
            // any position, status, byte time, length and sub-message time. Each is gated by a
            // use_ flag. A missing stored configuration is replaced by a default with the matching
            // TypeOfCreator, so the builder passes its check and returns a rule with default
            // content instead of null.
            if (configuration == null)
            {
                throw new System.NullReferenceException("GetFindRuleSubMessageAnyPos: Parameter 'configuration' is null.");
            }

            if (configuration.TypeOfCreator != "FindRuleInputSubmessage")
            {
                return null;
            }

            // create logical container for all the sub rules
            FindLogicContainerSubMessage find_rule_container = new FindLogicContainerSubMessage();
            find_rule_container.LogicOperation = FindLogicContainerSubMessage.Logic.AND;

            // address
            if (configuration.GetValueWithDefault<bool>("use_address", false))
            {
                FindLogicContainerSubMessage address = GetFindRuleI2cAddress(configuration.GetValueWithDefault<ConfigurationStorage>(
                    "addresses", new ConfigurationStorage("FindRuleInputAddress", m_version)));
                if (address != null)
                {
                    find_rule_container.Rules.Add(address);
                }
            }

            // data
            if (configuration.GetValueWithDefault<bool>("use_data", false))
            {
                FindRuleData data = GetFindRuleData(configuration.GetValueWithDefault<ConfigurationStorage>(
                    "data", new ConfigurationStorage("FindRuleInputData", m_version)));
                if (data != null)
                {
                    find_rule_container.Rules.Add(data);
                }
            }

            // data any pos
            if (configuration.GetValueWithDefault<bool>("use_data_any_pos", false))
            {
                FindRuleDataAnyPos data = GetFindRuleDataAnyPos(configuration.GetValueWithDefault<ConfigurationStorage>(
                    "data_any_pos", new ConfigurationStorage("FindRuleInputDataAnyPos", m_version)));
                if (data != null)
                {
                    find_rule_container.Rules.Add(data);
                }
            }

            // data status
            if (configuration.GetValueWithDefault<bool>("use_data_status", false))
            {
                FindRuleDataStatus data = GetFindRuleDataStatus(configuration.GetValueWithDefault<ConfigurationStorage>(
                    "data_status", new ConfigurationStorage("FindRuleInputStatus", m_version)));
                if (data != null)
                {
                    find_rule_container.Rules.Add(data);
                }
            }            

            // data time
            if (configuration.GetValueWithDefault<bool>("use_data_time", false))
            {
                FindRuleByteTime data = GetFindRuleByteTime(configuration.GetValueWithDefault<ConfigurationStorage>(
                    "byte_time", new ConfigurationStorage("FindRuleInputTime", m_version)));
                if (data != null)
                {
                    find_rule_container.Rules.Add(data);
                }
            }

            // data length
            if (configuration.GetValueWithDefault<bool>("use_length", false))
            {
                FindRuleDataLength length = GetFindRuleDataLength(configuration.GetValueWithDefault<ConfigurationStorage>(
                    "length", new ConfigurationStorage("FindRuleLength", m_version)));
                if (length != null)
                {
                    find_rule_container.Rules.Add(length);
                }
            }

            // use time period
            if (configuration.GetValueWithDefault<bool>("use_time_freq", false))
            {
                FindRuleSubMessageTime sub_msg_time = GetFindRuleSubMessageTime(configuration.GetValueWithDefault<ConfigurationStorage>(
                    "submessage_time", new ConfigurationStorage("FindRuleInputTime", m_version)));
                if (sub_msg_time != null)
                {
                    find_rule_container.Rules.Add(sub_msg_time);
                }
            }

            // GetSubMessageDirection returns the int of an AnyPos TxRx value, which is cast
            // straight back. Example: a stored RX becomes
            // FindRuleSubMessageContainerAnyPos.TxRx.RX, and a missing "direction" gives TX_RX.
            return new FindRuleSubMessageContainerAnyPos
            {
                Direction = (FindRuleSubMessageContainerAnyPos.TxRx)GetSubMessageDirection(
                    configuration.GetValueWithDefault<FindRuleBase.SubMsgDirectionType>("direction",
                    FindRuleBase.SubMsgDirectionType.TX_RX)),
                SubMessage = find_rule_container
            };
        }

        /// <summary>
        /// Configuration used to crate a FindRuleSubMessageContainerWithPos object.
        /// </summary>
        private FindRuleSubMessageContainerWithPos GetNestedFindRuleSubMessages(List<ConfigurationStorage> submessage_configs)
        {
            // Produces one positioned SubMessage per configuration, in list order. Each gets its
            // rule container, its direction and its "position" (default 0). An empty list yields a
            // container with no sub-messages.
            if (submessage_configs == null)
            {
                throw new System.NullReferenceException("GetFindRuleSubMessages: Parameter 'configuration' is null.");
            }

            FindRuleSubMessageContainerWithPos submessage_container = new FindRuleSubMessageContainerWithPos();

            for (int i = 0; i < submessage_configs.Count; i++)
            {
                // create each submessage with position found from user input
                FindLogicContainerSubMessage submessage_logic_container = GetFindRuleSubMessageWithPos(submessage_configs[i]);
				FindRuleSubMessageContainerWithPos.SubMessage submessage = new FindRuleSubMessageContainerWithPos.SubMessage();
                // The int round trip maps by numeric value, so the SubMessage TxRx enum must give
                // RX, TX and TX_RX the same numbers as the AnyPos TxRx enum.
                submessage.Direction = (FindRuleSubMessageContainerWithPos.SubMessage.TxRx)GetSubMessageDirection(
                    submessage_configs[i].GetValueWithDefault<FindRuleBase.SubMsgDirectionType>("direction",
                    FindRuleBase.SubMsgDirectionType.TX_RX));
                submessage.Rule = submessage_logic_container;
                submessage.Position = submessage_configs[i].GetValueWithDefault<int>("position", 0);
                submessage_container.SubMessages.Add(submessage);
            }

            return submessage_container;
        }

        /// <summary>
        /// Configuration used to crate the logic container holding the rules of a positioned sub message.
        /// </summary>
        private FindLogicContainerSubMessage GetFindRuleSubMessageWithPos(ConfigurationStorage configuration)
        {
            // Has the same gates and order as GetFindRuleSubMessageAnyPos but differs in two ways.
            // It performs no TypeOfCreator check, and it passes null when an enabled part's key is
            // missing, so each builder throws NullReferenceException. It returns only the logic
            // container, and the caller sets direction and position.
            if (configuration == null)
            {
                throw new System.NullReferenceException("GetFindRuleSubMessageWithPos: Parameter 'configuration' is null.");
            }

            // create logical container for all the sub rules
            FindLogicContainerSubMessage find_rule_container = new FindLogicContainerSubMessage();
            find_rule_container.LogicOperation = FindLogicContainerSubMessage.Logic.AND;

            // address
            if (configuration.GetValueWithDefault<bool>("use_address", false))
            {
                FindLogicContainerSubMessage address = GetFindRuleI2cAddress(configuration.GetValueWithDefault<ConfigurationStorage>(
                    "addresses", null));
                if (address != null)
                {
                    find_rule_container.Rules.Add(address);
                }
            }

            // data
            if (configuration.GetValueWithDefault<bool>("use_data", false))
            {
                FindRuleData data = GetFindRuleData(configuration.GetValueWithDefault<ConfigurationStorage>(
                    "data", null));
                if (data != null)
                {
                    find_rule_container.Rules.Add(data);
                }
            }

            // data any pos
            if (configuration.GetValueWithDefault<bool>("use_data_any_pos", false))
            {
                FindRuleDataAnyPos data = GetFindRuleDataAnyPos(configuration.GetValueWithDefault<ConfigurationStorage>(
                    "data_any_pos", null));
                if (data != null)
                {
                    find_rule_container.Rules.Add(data);
                }
            }

            // data status
            if (configuration.GetValueWithDefault<bool>("use_data_status", false))
            {
                FindRuleDataStatus data = GetFindRuleDataStatus(configuration.GetValueWithDefault<ConfigurationStorage>(
                    "data_status", null));
                if (data != null)
                {
                    find_rule_container.Rules.Add(data);
                }
            }

            // data time
            if (configuration.GetValueWithDefault<bool>("use_data_time", false))
            {
                // A stored "byte_time" whose TypeOfCreator is not "FindRuleInputTime" returns null
                // and the part is skipped, just as in the any-position path.
                FindRuleByteTime data = GetFindRuleByteTime(configuration.GetValueWithDefault<ConfigurationStorage>(
                    "byte_time", null));
                if (data != null)
                {
                    find_rule_container.Rules.Add(data);
                }
            }

            // data length
            if (configuration.GetValueWithDefault<bool>("use_length", false))
            {
                FindRuleDataLength length = GetFindRuleDataLength(configuration.GetValueWithDefault<ConfigurationStorage>(
                    "length", null));
                if (length != null)
                {
                    find_rule_container.Rules.Add(length);
                }
            }

            // use time period
            if (configuration.GetValueWithDefault<bool>("use_time_freq", false))
            {
                FindRuleSubMessageTime sub_msg_time = GetFindRuleSubMessageTime(configuration.GetValueWithDefault<ConfigurationStorage>(
                    "submessage_time", null));
                if (sub_msg_time != null)
                {
                    find_rule_container.Rules.Add(sub_msg_time);
                }
            }

            return find_rule_container;
        }

		  /// <summary>
		  /// "testpin" defaults to pin 0 and "testpin_state" to RISING_EDGE. A state outside the
		  /// four cases leaves TestPinState as the new FindRuleTestPin holds it.
		  /// </summary>
		  private FindRuleTestPin GetFindRuleTestpin(ConfigurationStorage configuration)
        {
            if (configuration == null)
            {
                throw new System.NullReferenceException("GetFindRuleTestpin: Parameter 'configuration' is null.");
            }

            if (configuration.TypeOfCreator != "FindRuleInputTestpin")
            {
                return null;
            }

            FindRuleTestPin testpin = new FindRuleTestPin();
            testpin.TestPin = configuration.GetValueWithDefault<int>("testpin", 0);
            FindRuleBase.TestpinStates state = configuration.GetValueWithDefault<FindRuleBase.TestpinStates>( 
                "testpin_state", 
                FindRuleBase.TestpinStates.RISING_EDGE);
            switch (state)
            {
                case FindRuleBase.TestpinStates.FALLING_EDGE:
                    testpin.TestPinState = FindRuleTestPin.State.FALLING_EDGE;
                    break;
                case FindRuleBase.TestpinStates.HIGH:
                    testpin.TestPinState = FindRuleTestPin.State.HIGH;
                    break;
                case FindRuleBase.TestpinStates.LOW:
                    testpin.TestPinState = FindRuleTestPin.State.LOW;
                    break;
                case FindRuleBase.TestpinStates.RISING_EDGE:
                    testpin.TestPinState = FindRuleTestPin.State.RISING_EDGE;
                    break;
            }
            return testpin;
        }

        /// <summary>
        /// Recursive builder for one node. It applies the node's "logic_operator" (default AND),
        /// then visits only checked children: non-empty folders become nested containers and rule
        /// leaves go through GetFindMessage. A node whose Tag is null returns an empty container
        /// whose LogicOperation was never set here.
        /// </summary>
        private FindRuleMessage GetFindRuleMessages(TreeNode rule_node)
        {
            if (rule_node == null)
            {
                throw new System.NullReferenceException("GetFindRuleMessages: Parameter 'rule_node' is null.");
            }

            FindLogicContainerMessage find_rule_container = new FindLogicContainerMessage();

            // The direct cast throws InvalidCastException if the Tag holds a different type,
            // unlike GetFindMessage's "as" cast.
            ConfigurationStorage configuration = (ConfigurationStorage)rule_node.Tag;
            if (configuration != null)
            {
                find_rule_container.LogicOperation = 
                    GetLogicOperator(
                    configuration.GetValueWithDefault<FindRuleBase.LogicOperatorType>("logic_operator",
                    FindRuleBase.LogicOperatorType.AND));

                // handle nodes that contain find rules
                if (rule_node.Nodes.Count > 0)
                {
                    foreach (TreeNode node in rule_node.Nodes)
                    {
                        // rules must be checked to be put into effect
                        if (node.Checked)
                        {
                            // A checked child with a null Tag makes the TypeOfCreator access below
                            // throw NullReferenceException.
                            ConfigurationStorage node_configuration = (ConfigurationStorage)node.Tag;

                            // users can add rules inside "folders" of rules to put rules in a hierachy.
                            if (node_configuration.TypeOfCreator == "FindRuleRootNode")
                            {
                                // if node is a "folder" handle the nodes/rules within the folder. 
                                if (node.Nodes.Count > 0)
                                {
                                    find_rule_container.Rules.Add(GetFindRuleMessages(node));
                                }
                            }

                            // handle rule node
                            if (node_configuration.TypeOfCreator == "FindRuleNode")
                            {
                                // Added without a null check, so a leaf GetFindMessage cannot
                                // convert places null into Rules.
                                find_rule_container.Rules.Add(GetFindMessage(node));
                            }
                        }
                    }
                }
            }

            return find_rule_container;
        }

        /// <summary>
        /// Maps the stored operator to the container's enum. Any value outside AND, OR and XOR
        /// falls back to AND.
        /// </summary>
        private FindLogicContainerMessage.Logic GetLogicOperator(FindRuleBase.LogicOperatorType logic_operator)
        {
            FindLogicContainerMessage.Logic logic = FindLogicContainerMessage.Logic.AND;
            switch (logic_operator)
            {
                case FindRuleBase.LogicOperatorType.AND:
                    logic = FindLogicContainerMessage.Logic.AND;
                    break;
                case FindRuleBase.LogicOperatorType.OR:
                    logic = FindLogicContainerMessage.Logic.OR;
                    break;
                case FindRuleBase.LogicOperatorType.XOR:
                    logic = FindLogicContainerMessage.Logic.XOR;
                    break;
            }
            return logic;
        }

        /// <summary>
        /// Returns an int so that both the AnyPos and the WithPos direction enums can be cast from
        /// it. Example: TX gives the int value of AnyPos TxRx.TX. Any value outside the three cases
        /// falls back to TX_RX.
        /// </summary>
        private int GetSubMessageDirection(FindRuleBase.SubMsgDirectionType direction)
        {
            FindRuleSubMessageContainerAnyPos.TxRx tx_rx_type = FindRuleSubMessageContainerAnyPos.TxRx.TX_RX;
            switch (direction)
            {
                case FindRuleBase.SubMsgDirectionType.RX:
                    tx_rx_type = FindRuleSubMessageContainerAnyPos.TxRx.RX;
                    break;
                case FindRuleBase.SubMsgDirectionType.TX:
                    tx_rx_type = FindRuleSubMessageContainerAnyPos.TxRx.TX;
                    break;
                case FindRuleBase.SubMsgDirectionType.TX_RX:
                    tx_rx_type = FindRuleSubMessageContainerAnyPos.TxRx.TX_RX;
                    break;
            }
            return (int)tx_rx_type;
        }
    }
}
