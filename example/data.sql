REPLACE INTO staffs VALUES (1, 'Somchai', 'Jaidee'), (2, 'Anna', 'Smith'), (3, 'John', 'Doe');
REPLACE INTO documenttypeproperty VALUES (5, 1, 'CrAddReduceStock.rpt');
